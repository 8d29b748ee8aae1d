/*
 * Carries a token and an integer sptcomid, and GetApiName returns the fixed name
 * GetSptMtrltypeBySptcomid, typed to its matching response.
 */
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    public sealed class GetSptMtrltypeBySptcomidRequest : ITokenRequest<GetSptMtrltypeBySptcomidResponse>
    {
        public string token { get; set; }
	    public int sptcomid { get; set; }

	    public string GetApiName()
	    {
	        return "GetSptMtrltypeBySptcomid";
	    }
    }
}
