/*
 * A request object carrying a token and a list of integer message-type ids, bound through
 * ITokenRequest to a response that declares nothing beyond LJResponse. The ids are held as given,
 * and nothing here checks the list for null, empty or repeated entries.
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
    /// 删除消息类型
    /// </summary>
    public sealed class DeleteMsgTypeRequest : ITokenRequest<DeleteMsgTypeResponse>
    {
        public string token
        {
            get; set;
        }
        /// <summary>
        /// 消息类型ID
        /// </summary>
        public List<int> msgtypeids
        {
            get;set;
        }

        #region ILJRequest Members

        /// <summary>
        /// Literal operation name, kept constant across class renames.
        /// </summary>
        public string GetApiName()
        {
            return "DeleteMsgType";
        }

        #endregion
    }


    /// <summary>
    /// 删除消息类型
    /// </summary>
    public sealed class DeleteMsgTypeResponse : TelteVel.Net.SPI.Com.LJResponse
    {
    }
}
