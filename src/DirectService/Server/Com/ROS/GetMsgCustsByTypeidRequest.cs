/*
 * Request for the GetMsgCustsByTypeid call. It carries a token and a typeid, and its generic
 * parameter ties it to GetMsgCustsByTypeidResponse.
 */
using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    [LJApi("GetMsgCustsByTypeid")]
    public sealed class GetMsgCustsByTypeidRequest : ITokenRequest<GetMsgCustsByTypeidResponse>
    {
        public string GetApiName()
        {
            // Returns the same name as the LJApi attribute on this class and on its response.
            return "GetMsgCustsByTypeid";
        }

        public int typeid { get; set; }
        /// <summary>
        /// token
        /// </summary>
        public string token { get; set; }
    }
}
