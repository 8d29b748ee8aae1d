/*
 * A request object carrying a token and a list of integer message ids, bound through
 * ITokenRequest's type argument to a response with no members of its own. Any number of ids,
 * including none or duplicates, can be set, because nothing here filters them.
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
    /// 删除消息记录
    /// </summary>
    public sealed class DeleteMsgInfoRequest : ITokenRequest<DeleteMsgInfoResponse>
    {

        #region ITokenRequest<DeleteMsgInfoResponse> Members



        public string token
        {
            get;
            set;
        }

        /// <summary>
        /// 消息ID
        /// </summary>
        public List<int> msgids
        {
            get; set;
        }
        #endregion

        #region ILJRequest Members

        /// <summary>
        /// Literal operation name, independent of the class name.
        /// </summary>
        public string GetApiName()
        {
            return "DeleteMsgInfo";
        }

        #endregion
    }






    /// <summary>
    /// 删除消息记录
    /// </summary>
    public sealed class DeleteMsgInfoResponse : TelteVel.Net.SPI.Com.LJResponse
    {
    }
}
