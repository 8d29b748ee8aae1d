using System.Collections.Generic;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
	/// <summary>
	/// Uploads the bytes of the attachments the server asked for, in the order it asked.
	/// </summary>
	public sealed class UpdateFileFjFilesRequest : ITokenRequest<UpdateFileFjFilesResponse>
	{
		public string token { get; set; }

		public List<byte[]> filedatas { get; set; }

		public string GetApiName()
		{
			return "UpdateFileFjFiles";
		}
	}

	public sealed class UpdateFileFjFilesResponse : LJResponse
	{
	}
}
