/*
 * Carries a token, pageSize and pageNum integers, an integer billtype, dateA and dateZ bounds kept
 * as strings, and a likeStr string. GetApiName returns GetSptPriceChange.
 */
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    public sealed class GetSptPriceChangeRequest : ITokenRequest<GetSptPriceChangeResponse>
    {
        public string token { get; set; }
	    public int pageSize { get; set; }
	    public int pageNum { get; set; }
	    public int billtype { get; set; }
	    public string dateA { get; set; }
	    public string dateZ { get; set; }
	    public string likeStr { get; set; }

	    public string GetApiName()
	    {
	        return "GetSptPriceChange";
	    }
    }
}
