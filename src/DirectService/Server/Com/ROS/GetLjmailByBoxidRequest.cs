/*
 * Pairs a request that names one mail box by its int Boxid with a response listing that box's
 * messages as LjmailMsg items.
 */
using System.Collections.Generic;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    /// <summary>
    /// 取信箱消息
    /// </summary>
    public sealed class GetLjmailByBoxidRequest : ITokenRequest<GetLjmailByBoxidResponse>
    {
        /// <summary>
        /// token
        /// </summary>
        public string token { get; set; }
        /// <summary>
        /// 信箱ID
        /// </summary>
        public int Boxid { get; set; }
        public string GetApiName()
        {
            return "GetLjmailByBoxid";
        }
    }

    /// <summary>
    /// 取信箱消息返回
    /// </summary>
    public sealed class GetLjmailByBoxidResponse : LJResponse
    {
        /// <summary>
        /// Uses the same LjmailMsg type that GetMsgByMsgid and GetMsgList return.
        /// </summary>
        public List<Model.LjmailMsg> List { get; set; }
    }
}
