/*
 * Carries a token and an integer curComid, and GetApiName returns the fixed name GetUsers, typed
 * to GetUsersResponse.
 */
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    public sealed class GetUsersRequest : ITokenRequest<GetUsersResponse>
    {
        public string token { get; set; }
	    public int curComid { get; set; }

	    public string GetApiName()
	    {
	        return "GetUsers";
	    }
    }
}
