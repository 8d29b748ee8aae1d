/*
 * Request for AcceptOutware: a token, an sn value and a list of FxSaletaskmx rows, sent under the
 * name GetApiName returns.
 */
using System;
using System.Collections.Generic;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    public sealed class AcceptOutwareRequest : ITokenRequest<AcceptOutwareResponse>
	{
	    public String token { get; set; }
        public List<DirectService.Server.Com.ROS.Model.FxSaletaskmx> mxs { get; set; }
        public string sn { get; set; }

        public String GetApiName()
        {
            return "AcceptOutware";
        }
	}
}
