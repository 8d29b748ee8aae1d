/*
 * Request for GetMsgtypeByCustid, sending a token and a custcomid. The generic parameter ties it
 * to GetMsgtypeByCustidResponse, which lists MsgType items.
 */
using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    [LJApi("GetMsgtypeByCustid")]
    public sealed class GetMsgtypeByCustidRequest : ITokenRequest<GetMsgtypeByCustidResponse>
    {
        public string GetApiName()
        {
            return "GetMsgtypeByCustid";
        }

        public string token { get; set; }
        public int custcomid { get; set; }
    }
}
