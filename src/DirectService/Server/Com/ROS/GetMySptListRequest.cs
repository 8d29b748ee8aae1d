/*
 * Request for GetMySptList carrying only a token; paired with GetMySptListResponse.
 */
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
	public sealed class GetMySptListRequest : ITokenRequest<GetMySptListResponse>
	{
		public string token { get; set; }

		public string GetApiName()
		{
			return "GetMySptList";
		}
	}
}
