/*
 * Carries a token and an integer Userid, and GetApiName returns the fixed name GetUserPower, typed
 * to GetUserPowerResponse.
 */
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    public sealed class GetUserPowerRequest : ITokenRequest<GetUserPowerResponse>
    {
        public string token { get; set; }
	    public int Userid { get; set; }

	    public string GetApiName()
	    {
	        return "GetUserPower";
	    }
    }
}
