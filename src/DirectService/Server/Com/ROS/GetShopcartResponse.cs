/*
 * An internal response extending LJResponse with a List property of FxShopcart items for
 * GetShopcartRequest.
 */
using System.Collections.Generic;
using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    internal sealed class GetShopcartResponse : LJResponse
    {
        public List<FxShopcart> List { get; set; }
    }
}
