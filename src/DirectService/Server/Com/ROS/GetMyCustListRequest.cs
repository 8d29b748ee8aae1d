/*
 * Request for GetMyCustList carrying only a token; paired with GetMyCustListResponse.
 */
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
	public sealed class GetMyCustListRequest : ITokenRequest<GetMyCustListResponse>
	{
		public string token { get; set; }

		public string GetApiName()
		{
			return "GetMyCustList";
		}
	}
}
