/*
 * Extends LJResponse with a List property of FxUserPower items, the result type for
 * GetUserPowerRequest.
 */
using System.Collections.Generic;
using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    public sealed class GetUserPowerResponse : LJResponse
    {
        public List<FxUserPower> List { get; set; }
    }
}
