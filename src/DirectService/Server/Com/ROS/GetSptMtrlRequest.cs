/*
 * Carries a token, integer mtrltypeid, sonflag and ifModelPro values, pagesize and pagenum
 * integers, and a likeStr string. GetApiName returns GetSptMtrl, typed to GetSptMtrlResponse.
 */
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    public sealed class GetSptMtrlRequest : ITokenRequest<GetSptMtrlResponse>
    {
        public string token { get; set; }
	    public int mtrltypeid { get; set; }
	    public int sonflag { get; set; }
	    public int pagesize { get; set; }
	    public int pagenum { get; set; }
	    public string likeStr { get; set; }
	    public int ifModelPro { get; set; }

	    public string GetApiName()
	    {
	        return "GetSptMtrl";
	    }
    }
}
