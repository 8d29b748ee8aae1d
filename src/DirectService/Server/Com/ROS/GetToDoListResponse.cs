/*
 * Extends LJResponse with a list of FiebPacket items, the result type for GetToDoListRequest.
 */
using System.Collections.Generic;
using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    public sealed class GetToDoListResponse : LJResponse
    {
        public List<FiebPacket> packets { get; set; }
    }
}
