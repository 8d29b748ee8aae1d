/*
 * Reply for AddShopcart, adding the integer Cnt to the fields of LJResponse.
 */
using TelteVel.Net.SPI.Com;
using DirectService.Server.Com.ROS.Model;

namespace DirectService.Server.Com.ROS
{
    public sealed class AddShopcartResponse : LJResponse
    {
        public int Cnt { get; set; }
    }
}
