/*
 * Extends LJResponse with a list of FxSaletaskmx items, the result type for GetSaletaskmxRequest.
 */
using System.Collections.Generic;
using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    public sealed class GetSaletaskmxResponse : LJResponse
    {
        public List<FxSaletaskmx> mxs { get; set; }
    }
}
