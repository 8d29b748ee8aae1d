/*
 * Request for GetOutWare carrying a token and an sn string; answered by GetOutWareResponse.
 */
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
	public sealed class GetOutWareRequest : ITokenRequest<GetOutWareResponse>
	{
		public string token { get; set; }

		public string sn { get; set; }

		public string GetApiName()
		{
			return "GetOutWare";
		}
	}
}
