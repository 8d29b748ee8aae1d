using System.Collections.Generic;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.Cstm
{
	public sealed class FxMtrlPictureContentResponse : LJResponse
	{
		public List<FxMtrlPicture> FxMtrlPictures { get; set; }
	}

	/// <summary>
	/// One material picture; it is cached under its Mtrlsn.
	/// </summary>
	public sealed class FxMtrlPicture
	{
		public string Mtrlsn { get; set; }

		public byte[] Bytes { get; set; }
	}
}
