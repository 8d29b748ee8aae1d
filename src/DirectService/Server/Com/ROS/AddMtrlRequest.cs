/*
 * Request for AddMtrl, sending a list of FxMtrldef records along with the token under the name
 * GetApiName returns.
 */
using System;
using System.Collections.Generic;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    public sealed class AddMtrlRequest : ITokenRequest<AddMtrlResponse>
	{
	    public String token { get; set; }
        public List<DirectService.Server.Com.ROS.Model.FxMtrldef> mtrls { get; set; }
        public String GetApiName()
        {
            return "AddMtrl";
        }
	}
}
