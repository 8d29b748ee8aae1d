/*
 * Request for AcceptReceSptPrice holding only a token and an sn value; GetApiName names the call.
 */
using System;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    public sealed class AcceptReceSptPriceRequest : ITokenRequest<AcceptReceSptPriceResponse>
	{
	    public String token { get; set; }
        public string sn { get; set; }
        public String GetApiName()
        {
            return "AcceptReceSptPrice";
        }
	}
}
