/*
 * Extends LJResponse with a list of FxMtrldef items and an integer AllPages, the result type for
 * GetSptMtrlRequest.
 */
using System.Collections.Generic;
using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    public sealed class GetSptMtrlResponse : LJResponse
    {
        public List<FxMtrldef> mtrls { get; set; }
	    public int AllPages { get; set; }
    }
}
