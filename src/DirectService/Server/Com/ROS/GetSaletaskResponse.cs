/*
 * Extends LJResponse with a list of FxSaletask items and an integer totalPages, the result type
 * for GetSaletaskRequest.
 */
using System.Collections.Generic;
using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    public sealed class GetSaletaskResponse : LJResponse
    {
        public List<FxSaletask> saletasks { get; set; }
	    public int totalPages { get; set; }
    }
}
