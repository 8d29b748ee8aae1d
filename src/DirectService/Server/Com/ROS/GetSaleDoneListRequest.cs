/*
 * Carries only a token, and GetApiName returns the fixed name GetSaleDoneList, typed to
 * GetSaleDoneListResponse.
 */
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    public sealed class GetSaleDoneListRequest : ITokenRequest<GetSaleDoneListResponse>
    {
        public string token { get; set; }

	    public string GetApiName()
	    {
	        return "GetSaleDoneList";
	    }
    }
}
