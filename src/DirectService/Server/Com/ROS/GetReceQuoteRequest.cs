/*
 * Request for GetReceQuote carrying a token and an sn string; answered by GetReceQuoteResponse.
 */
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
	public sealed class GetReceQuoteRequest : ITokenRequest<GetReceQuoteResponse>
	{
		public string token { get; set; }

		public string sn { get; set; }

		public string GetApiName()
		{
			return "GetReceQuote";
		}
	}
}
