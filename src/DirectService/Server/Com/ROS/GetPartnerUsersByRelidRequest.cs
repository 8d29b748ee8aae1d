/*
 * Request for GetPartnerUsersByRelid carrying a token plus two integers, relationtype and relid;
 * answered by GetPartnerUsersByRelidResponse.
 */
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
	public sealed class GetPartnerUsersByRelidRequest : ITokenRequest<GetPartnerUsersByRelidResponse>
	{
		public string token { get; set; }

		public int relationtype { get; set; }

		public int relid { get; set; }

		public string GetApiName()
		{
			return "GetPartnerUsersByRelid";
		}
	}
}
