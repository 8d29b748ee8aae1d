/*
 * Request for GetRelcodes carrying a token and an integer mode; answered by GetRelcodesResponse.
 */
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
	public sealed class GetRelcodesRequest : ITokenRequest<GetRelcodesResponse>
	{
		public string token { get; set; }

		public int mode { get; set; }

		public string GetApiName()
		{
			return "GetRelcodes";
		}
	}
}
