/*
 * Request for GetPartnerCompanys carrying only a token; paired with GetPartnerCompanysResponse.
 */
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
	public sealed class GetPartnerCompanysRequest : ITokenRequest<GetPartnerCompanysResponse>
	{
		public string token { get; set; }

		public string GetApiName()
		{
			return "GetPartnerCompanys";
		}
	}
}
