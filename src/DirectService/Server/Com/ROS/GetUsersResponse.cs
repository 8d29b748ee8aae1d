/*
 * Extends LJResponse with a list of FxUser items named users, the result type for GetUsersRequest.
 */
using System.Collections.Generic;
using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    public sealed class GetUsersResponse : LJResponse
    {
        public List<FxUser> users { get; set; }
    }
}
