/*
 * A request object carrying a token, an integer task id and an operator, bound through
 * ITokenRequest to a response that adds nothing to LJResponse; unlike the ROS task requests, the
 * task id here is an int.
 */
using TelteVel.D;
using TelteVel.Threading;
using Newtonsoft.Json;
using System.Collections.Concurrent;
using System.Web;
using System.Web.Configuration;
using System.Web.UI;

using TelteVel.Net.SPI.Com;

namespace Norlatro.Com
{
    /// <summary>
    /// 报价单对比确认
    /// </summary>
    public sealed class TaskQuoteConfirmRequest : ITokenRequest<TaskQuoteConfirmResponse>
    {
        public string token { get; set; }


        /// <summary>
        /// 任务ID
        /// </summary>
        public int taskid { get; set; }


        /// <summary>
        /// 操作员工
        /// </summary>
        public string opemp { get; set; }


        #region ILJRequest Members

        /// <summary>
        /// Fixed name, unchanged by class renames.
        /// </summary>
        public string GetApiName()
        {
            return "TaskQuoteConfirm";
        }

        #endregion
    }






    /// <summary>
    /// 报价单对比确认
    /// </summary>
    public sealed class TaskQuoteConfirmResponse : TelteVel.Net.SPI.Com.LJResponse
    {
    }
}
