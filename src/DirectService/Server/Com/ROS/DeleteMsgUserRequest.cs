/*
 * A request object with a token and a list of MsgType entries, the same payload shape as the
 * create-receiver request but under its own operation name; its response adds nothing to
 * LJResponse.
 */
using TelteVel.D;
using TelteVel.Threading;
using Newtonsoft.Json;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Web;
using System.Web.Configuration;
using System.Web.UI;

using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;
using DirectService.Server.Com.SCC;

namespace DirectService.Server.Com.ROS
{
    /// <summary>
    /// 删除消息接收者
    /// </summary>
    public sealed class DeleteMsgUserRequest : ITokenRequest<DeleteMsgUserResponse>
    {

        #region ITokenRequest<DeleteMsgUserResponse> Members



        public string token
        {
            get;
            set;
        }

        /// <summary>
        /// 消息类型列表
        /// </summary>
        public List<MsgType> typeList
        {
            get; set;
        }
        #endregion

        #region ILJRequest Members

        /// <summary>
        /// Only this literal, and the class itself, set it apart from CreateMsgUserRequest, which
        /// carries the same MsgType list.
        /// </summary>
        public string GetApiName()
        {
            return "DeleteMsgUser";
        }

        #endregion
    }






    /// <summary>
    /// 删除消息接收者
    /// </summary>
    public sealed class DeleteMsgUserResponse : TelteVel.Net.SPI.Com.LJResponse
    {
    }
}
