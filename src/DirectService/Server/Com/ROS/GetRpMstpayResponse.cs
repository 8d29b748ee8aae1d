/*
 * Extends LJResponse with a list of FiebRpMstpay items, the result type for GetRpMstpayRequest.
 */
using System.Collections.Generic;
using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    public sealed class GetRpMstpayResponse : LJResponse
    {
        public List<FiebRpMstpay> list { get; set; }
    }
}
