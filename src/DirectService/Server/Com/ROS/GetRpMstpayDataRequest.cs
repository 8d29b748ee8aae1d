/*
 * Carries a token and an sn string, and GetApiName returns the fixed name GetRpMstpayData. The
 * ITokenRequest type argument ties it to GetRpMstpayDataResponse.
 */
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    public sealed class GetRpMstpayDataRequest : ITokenRequest<GetRpMstpayDataResponse>
    {
        public string token { get; set; }
	    public string sn { get; set; }

	    public string GetApiName()
	    {
	        return "GetRpMstpayData";
	    }
    }
}
