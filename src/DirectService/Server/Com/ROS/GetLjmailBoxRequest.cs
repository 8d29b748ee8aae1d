/*
 * Pairs a token-only request for the caller's mail boxes with a response listing them as LjmailBox
 * items.
 */
using System.Collections.Generic;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    /// <summary>
    /// 取信箱请求
    /// </summary>
    public sealed class GetLjmailBoxRequest : ITokenRequest<GetLjmailBoxResponse>
    {
        /// <summary>
        /// token
        /// </summary>
        public string token { get; set; }
        public string GetApiName()
        {
            return "GetLjmailBox";
        }
    }

    /// <summary>
    /// 取信箱返回
    /// </summary>
    public sealed class GetLjmailBoxResponse : LJResponse
    {
        /// <summary>
        /// Neither class has paging fields, so this list is the whole result of one call.
        /// </summary>
        public List<Model.LjmailBox> List { get; set; }
    }
}
