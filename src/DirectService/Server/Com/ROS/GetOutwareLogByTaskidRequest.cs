/*
 * Request for GetOutwareLogByTaskid carrying a token and an integer taskid, answered by
 * GetOutwareLogByTaskidResponse.
 */
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
	public sealed class GetOutwareLogByTaskidRequest : ITokenRequest<GetOutwareLogByTaskidResponse>
	{
		public string token { get; set; }

		public int taskid { get; set; }

		public string GetApiName()
		{
			return "GetOutwareLogByTaskid";
		}
	}
}
