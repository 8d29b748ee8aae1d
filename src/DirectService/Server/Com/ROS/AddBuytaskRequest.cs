/*
 * Request for AddBuytask: one FxSaletask in task plus a list of FxSaletaskmx rows in taskmxs, sent
 * with the token under the name GetApiName returns.
 */
using System;
using System.Collections.Generic;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    public sealed class AddBuytaskRequest : ITokenRequest<AddBuytaskResponse>
    {
        public String token { get; set; }
        public DirectService.Server.Com.ROS.Model.FxSaletask task { get; set; }
        public List<DirectService.Server.Com.ROS.Model.FxSaletaskmx> taskmxs { get; set; }

        public String GetApiName()
        {
            return "AddBuytask";
        }
    }
}
