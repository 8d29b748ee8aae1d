/*
 * Request for AddPrdpf, sending a list of FxPrdpf records with the token under the call name
 * GetApiName returns.
 */
using System;
using System.Collections.Generic;
using TelteVel.Net.SPI.Com;
using DirectService.Server.Com.ROS.Model;

namespace DirectService.Server.Com.ROS
{
    public sealed class AddPrdpfRequest : ITokenRequest<AddPrdpfResponse>
    {
        public String token { get; set; }
        public List<DirectService.Server.Com.ROS.Model.FxPrdpf> prdpfs { get; set; }
        public String GetApiName()
        {
            return "AddPrdpf";
        }
    }
}
