/*
 * Reply for AddLjmail, adding the integer Msgid to LJResponse.
 */
using TelteVel.Net.SPI.Com;
using DirectService.Server.Com.ROS.Model;

namespace DirectService.Server.Com.ROS
{
    public sealed class AddLjmailResponse : LJResponse
    {
        public int Msgid { get; set; }
    }    
}
