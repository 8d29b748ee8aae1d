/*
 * Request for AddLjmail: one LjmailMsg in Msg plus a list of LjmailMsgMx rows in Mxs, sent with
 * the token.
 */
using System;
using System.Collections.Generic;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    public sealed class AddLjmailRequest : ITokenRequest<AddLjmailResponse>
	{
	    public String token { get; set; }
        public DirectService.Server.Com.ROS.Model.LjmailMsg Msg { get; set; }
        public List<DirectService.Server.Com.ROS.Model.LjmailMsgMx> Mxs { get; set; }

        public String GetApiName()
        {
            return "AddLjmail";
        }
	}
}
