using System.Collections.Generic;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    /// <summary>
    /// 取消息
    /// </summary>
    public sealed class GetMsgListRequest :ITokenRequest<GetMsgListResponse>
    {
        /// <summary>
        /// token
        /// </summary>
        public string token { get; set; }
        /// <summary>
        /// 类型
        /// </summary>
        public int boxtype { get; set; }
        /// <summary>
        /// 是否已读
        /// </summary>
        public int ifread { get; set; }
        /// <summary>
        /// boxtype selects the mailbox type and ifread the read state; both are integer codes
        /// interpreted by the server.
        /// </summary>
        public string GetApiName()
        {
            // Must match the server handler name exactly, or the call will not resolve.
            return "GetMsgList";
        }
    }
    
    /// <summary>
    /// 取消息返回
    /// </summary>
    public sealed class GetMsgListResponse :LJResponse
    {
        /// <summary>
        /// Messages matching the box type and read state.
        /// </summary>
        public List<Model.LjmailMsg> msgs { get; set; }
    }
}
