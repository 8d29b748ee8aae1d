/*
 * Request for GetReceBuytask carrying a token and an sn string; answered by
 * GetReceBuytaskResponse.
 */
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
	public sealed class GetReceBuytaskRequest : ITokenRequest<GetReceBuytaskResponse>
	{
		public string token { get; set; }

		public string sn { get; set; }

		public string GetApiName()
		{
			return "GetReceBuytask";
		}
	}
}
