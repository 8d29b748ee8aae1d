/*
 * Extends LJResponse with a report held as a raw byte array.
 */
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    public sealed class GetRpMstpayDataResponse : LJResponse
    {
        public byte[] report { get; set; }
    }
}
