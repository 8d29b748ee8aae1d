/*
 * Request for the AcceptBuytask call: it carries the token and sn values, and GetApiName returns
 * the call name.
 */
using System;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    public sealed class AcceptBuytaskRequest : ITokenRequest<AcceptBuytaskResponse>
	{
        public String token { get; set; }
        public string sn { get; set; }

	    public String GetApiName()
        {
            return "AcceptBuytask";
        }
	}
}
