/*
 * Carries a token and an integer taskid, and GetApiName returns the fixed name GetSaletaskmx,
 * typed to GetSaletaskmxResponse.
 */
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    public sealed class GetSaletaskmxRequest : ITokenRequest<GetSaletaskmxResponse>
    {
        public string token { get; set; }
	    public int taskid { get; set; }

	    public string GetApiName()
	    {
	        return "GetSaletaskmx";
	    }
    }
}
