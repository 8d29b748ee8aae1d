/*
 * Carries only a token, and GetApiName returns the fixed name GetToDoList, typed to
 * GetToDoListResponse.
 */
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    public sealed class GetToDoListRequest : ITokenRequest<GetToDoListResponse>
    {
        public string token { get; set; }

	    public string GetApiName()
	    {
	        return "GetToDoList";
	    }
    }
}
