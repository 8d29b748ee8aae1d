/*
 * Carries only a token, and GetApiName returns the fixed name GetTheirToDoList, typed to
 * GetTheirToDoListResponse.
 */
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    public sealed class GetTheirToDoListRequest : ITokenRequest<GetTheirToDoListResponse>
    {
        public string token { get; set; }

	    public string GetApiName()
	    {
	        return "GetTheirToDoList";
	    }
    }
}
