/*
 * Extends LJResponse with a list of FxMtrltype items, the result type for GetSptMtrltypeRequest.
 */
using System.Collections.Generic;
using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    public sealed class GetSptMtrltypeResponse : LJResponse
    {
        public List<FxMtrltype> mtrltypes { get; set; }
    }
}
