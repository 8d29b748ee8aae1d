/*
 * An internal request carrying only a token, and GetApiName returns GetShopcart, typed to
 * GetShopcartResponse.
 */
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    internal sealed class GetShopcartRequest : ITokenRequest<GetShopcartResponse>
    {
        public string token { get; set; }

	    public string GetApiName()
	    {
	        return "GetShopcart";
	    }
    }
}
