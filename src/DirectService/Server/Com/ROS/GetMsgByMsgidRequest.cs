/*
 * Fetches a single message by its int msgid and returns it as one LjmailMsg in msg, not as a list.
 */
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    /// <summary>
    /// 根据ID取消息
    /// </summary>
    public sealed class GetMsgByMsgidRequest : ITokenRequest<GetMsgByMsgidResponse>
    {
        /// <summary>
        /// token
        /// </summary>
        public string token { get; set; }
        /// <summary>
        /// msgid
        /// </summary>
        public int msgid { get; set; }
        public string GetApiName()
        {
            return "GetMsgByMsgid";
        }
    }

    /// <summary>
    /// 根据ID取消息返回
    /// </summary>
    public sealed class GetMsgByMsgidResponse : LJResponse
    {
        /// <summary>
        /// Because msgid is an int, an unset request sends 0. msg stays null unless set.
        /// </summary>
        public Model.LjmailMsg msg { get; set; }
    }
}
