/*
 * Request for GetQuoteMx carrying a token and an integer quoteid; answered by GetQuoteMxResponse.
 */
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
	public sealed class GetQuoteMxRequest : ITokenRequest<GetQuoteMxResponse>
	{
		public string token { get; set; }

		public int quoteid { get; set; }

		public string GetApiName()
		{
			return "GetQuoteMx";
		}
	}
}
