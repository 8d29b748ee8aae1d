/*
 * Request for GetReceSptPrice carrying a token and an sn string, answered by
 * GetReceSptPriceResponse.
 */
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
	public sealed class GetReceSptPriceRequest : ITokenRequest<GetReceSptPriceResponse>
	{
		public string token { get; set; }

		public string sn { get; set; }

		public string GetApiName()
		{
			return "GetReceSptPrice";
		}
	}
}
