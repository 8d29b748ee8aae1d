/*
 * Request for AddMtrltype, sending a list of FxMtrltype records with the token under the call name
 * GetApiName returns.
 */
using System;
using System.Collections.Generic;
using TelteVel.Net.SPI.Com;
using DirectService.Server.Com.ROS.Model;

namespace DirectService.Server.Com.ROS
{
    public sealed class AddMtrltypeRequest : ITokenRequest<AddMtrltypeResponse>
    {
        public String token { get; set; }
        public List<DirectService.Server.Com.ROS.Model.FxMtrltype> mtrltypes { get; set; }
        public String GetApiName()
        {
            return "AddMtrltype";
        }
    }
}
