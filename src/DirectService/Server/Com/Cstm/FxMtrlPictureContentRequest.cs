using DirectService.Server.Com.ROS;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.Cstm
{
	/// <summary>
	/// Fetches up to viewCnt material pictures starting at item offset curNum.
	/// </summary>
	public sealed class FxMtrlPictureContentRequest : ITokenRequest<FxMtrlPictureContentResponse>
	{
		public string token { get; set; }

		public int viewCnt { get; set; }

		public int curNum { get; set; }

		public string GetApiName()
		{
			return "FxMtrlPictureContent";
		}
	}
}
