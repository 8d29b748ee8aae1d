/*
 * Extends LJResponse with a list of FxMtrltype items, the same item type that
 * GetSptMtrltypeResponse carries.
 */
using System.Collections.Generic;
using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    public sealed class GetSptMtrltypeBySptcomidResponse : LJResponse
    {
        public List<FxMtrltype> mtrltypes { get; set; }
    }
}
