/*
 * Request for GetPartnerContacts carrying only a token; paired with GetPartnerContactsResponse.
 */
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
	public sealed class GetPartnerContactsRequest : ITokenRequest<GetPartnerContactsResponse>
	{
		public string token { get; set; }

		public string GetApiName()
		{
			return "GetPartnerContacts";
		}
	}
}
