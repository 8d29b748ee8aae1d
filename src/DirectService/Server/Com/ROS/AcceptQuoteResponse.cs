/*
 * Reply for AcceptQuote, adding a NewBillcode string to the fields of LJResponse.
 */
using TelteVel.Net.SPI.Com;
using DirectService.Server.Com.ROS.Model;

namespace DirectService.Server.Com.ROS
{
    public sealed class AcceptQuoteResponse : LJResponse
    {
        public string NewBillcode { get; set; }
    }
}
