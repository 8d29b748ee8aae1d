/*
 * A request object carrying a token and a list of MsgType entries, bound through ITokenRequest's
 * type argument to a response with no members of its own. The list is held as set, and nothing
 * here rejects null or empty input.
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
    /// 创建消息接收者
    /// </summary>
    public sealed class CreateMsgUserRequest : ITokenRequest<CreateMsgUserResponse>
    {

        #region ITokenRequest<CreateMsgUserResponse> Members



        public string token
        {
            get;
            set;
        }

        /// <summary>
        /// 消息类型列表
        /// </summary>
        public List<MsgType> type
        {
            get; set;
        }
        #endregion

        #region ILJRequest Members

        /// <summary>
        /// Literal operation name, unaffected by renaming the class.
        /// </summary>
        public string GetApiName()
        {
            return "CreateMsgUser";
        }

        #endregion
    }






    /// <summary>
    /// 创建消息接收者
    /// </summary>
    public sealed class CreateMsgUserResponse : TelteVel.Net.SPI.Com.LJResponse
    {
    }
}
