/*
 * Request for GetpzByComidAsync carrying a token, an integer comid and an integer selectTable;
 * answered by GetpzByComidAsyncResponse.
 */
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
	public sealed class GetpzByComidAsyncRequest : ITokenRequest<GetpzByComidAsyncResponse>
	{
		public string token { get; set; }

		public int comid { get; set; }

		public int selectTable { get; set; }

		public string GetApiName()
		{
			return "GetpzByComidAsync";
		}
	}
}
