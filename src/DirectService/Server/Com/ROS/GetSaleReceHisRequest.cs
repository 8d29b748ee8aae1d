/*
 * Carries a token plus timeA and timeZ as plain strings rather than DateTime, so whoever fills
 * them sets their format. GetApiName returns GetSaleReceHis.
 */
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    public sealed class GetSaleReceHisRequest : ITokenRequest<GetSaleReceHisResponse>
    {
        public string token { get; set; }
	    public string timeA { get; set; }
	    public string timeZ { get; set; }

	    public string GetApiName()
	    {
	        return "GetSaleReceHis";
	    }
    }
}
