/*
 * Carries a token and an integer billid, and GetApiName returns the fixed name
 * GetSptPriceChangemx, typed to GetSptPriceChangemxResponse.
 */
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    public sealed class GetSptPriceChangemxRequest : ITokenRequest<GetSptPriceChangemxResponse>
    {
        public string token { get; set; }
	    public int billid { get; set; }

	    public string GetApiName()
	    {
	        return "GetSptPriceChangemx";
	    }
    }
}
