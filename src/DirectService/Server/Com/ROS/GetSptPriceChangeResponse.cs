/*
 * Extends LJResponse with a list of FxSptPriceChange items and an integer totalPages, the result
 * type for GetSptPriceChangeRequest.
 */
using System.Collections.Generic;
using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    public sealed class GetSptPriceChangeResponse : LJResponse
    {
        public List<FxSptPriceChange> sptpricechanges { get; set; }
	    public int totalPages { get; set; }
    }
}
