/*
 * Pairs a request that carries only a token with a response listing contacts as FxLjmailContact
 * items; there is no filter field, unlike GetContactByLjmail.
 */
using System.Collections.Generic;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    /// <summary>
    /// 取客户联系人
    /// </summary>
    public sealed class GetContactRequest : ITokenRequest<GetContactResponse>
    {
        public string token { get; set; }
        public string GetApiName()
        {
            return "GetContact";
        }
    }

    /// <summary>
    /// 取客户联系人返回
    /// </summary>
    public sealed class GetContactResponse : LJResponse
    {
        /// <summary>
        /// Left null unless the response sets it.
        /// </summary>
        public List<Model.FxLjmailContact> List { get; set; }
    }
}
