/*
 * Request for AddShopcart, sending a list of FxMtrldef records in List with the token, under the
 * name GetApiName returns.
 */
using System;
using System.Collections.Generic;
using TelteVel.Net.SPI.Com;
using DirectService.Server.Com.ROS.Model;

namespace DirectService.Server.Com.ROS
{
    public sealed class AddShopcartRequest : ITokenRequest<AddShopcartResponse>
    {
        public String token { get; set; }
        public List<DirectService.Server.Com.ROS.Model.FxMtrldef> List { get; set; }
        public String GetApiName()
        {
            return "AddShopcart";
        }
    }
}
