using System.Collections.Generic;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
	/// <summary>
	/// Uploads the files the server lacks; FileDatas[i] holds the bytes of FileMd5s[i].
	/// </summary>
	public sealed class RsyncFxFilesRequest : ITokenRequest<RsyncFxFilesResponse>
	{
		public string token { get; set; }

		public List<string> FileMd5s { get; set; }

		public List<byte[]> FileDatas { get; set; }

		public string GetApiName()
		{
			return "RsyncFxFiles";
		}
	}

	public sealed class RsyncFxFilesResponse : LJResponse
	{
	}
}
