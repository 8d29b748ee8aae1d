/*
 * Pairs a request carrying a token and a list of strings under a fixed API name with a response
 * that adds nothing to LJResponse.
 */
using System;
using System.Collections.Generic;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    public sealed class ReadRpMstpayRequest : ITokenRequest<ReadRpMstpayResponse>
    {
        public string token { get; set; }

        public List<String> list { get; set; }

        public string GetApiName()
        {
            return "ReadRpMstpay";
        }
    }

    public sealed class ReadRpMstpayResponse : LJResponse
    { }
}
