/*
 * Carries a token and two DateTime bounds, dateA and dateZ. GetApiName returns the fixed name
 * GetRpMstpay, and the type argument ties it to GetRpMstpayResponse.
 */
using System;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    public sealed class GetRpMstpayRequest : ITokenRequest<GetRpMstpayResponse>
    {
        public string token { get; set; }
	    public DateTime dateA { get; set; }
	    public DateTime dateZ { get; set; }

	    public string GetApiName()
	    {
	        return "GetRpMstpay";
	    }
    }
}
