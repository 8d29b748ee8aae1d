/*
 * Extends LJResponse with a list of FxSptPriceChangemx items, the result type for
 * GetSptPriceChangemxRequest.
 */
using System.Collections.Generic;
using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    public sealed class GetSptPriceChangemxResponse : LJResponse
    {
        public List<FxSptPriceChangemx> mxs { get; set; }
    }
}
