/*
 * Request for AcceptQuote with token, sn, Fiebrelcode and the integers Mode and Audit; GetApiName
 * returns the call name sent.
 */
using System;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    public sealed class AcceptQuoteRequest : ITokenRequest<AcceptQuoteResponse>
	{
	    public String token { get; set; }
        public string sn { get; set; }
        public string Fiebrelcode { get; set; }
        public int Mode { get; set; }
        public int Audit { get; set; }
        public String GetApiName()
        {
            return "AcceptQuote";
        }
	}
}
