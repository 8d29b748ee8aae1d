/*
 * Carries only a token, and GetApiName returns the fixed name GetSptMtrltype, typed to
 * GetSptMtrltypeResponse.
 */
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    public sealed class GetSptMtrltypeRequest : ITokenRequest<GetSptMtrltypeResponse>
    {
        public string token { get; set; }

	    public string GetApiName()
	    {
	        return "GetSptMtrltype";
	    }
    }
}
