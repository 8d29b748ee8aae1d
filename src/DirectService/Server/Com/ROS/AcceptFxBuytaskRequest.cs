/*
 * A token-bearing request object, linked through ITokenRequest's type argument to a response type
 * that adds nothing to LJResponse; the task is named both by its string id and by its task code,
 * along with the operating employee.
 */
using TelteVel.D;
using TelteVel.Threading;
using Newtonsoft.Json;
using System.Collections.Concurrent;
using System.Web;
using System.Web.Configuration;
using System.Web.UI;

using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;
using DirectService.Server.Com.SCC;

namespace DirectService.Server.Com.ROS
{
    /// <summary>
    /// 接受分享的采购任务
    /// </summary>
    public sealed class AcceptFxBuytaskRequest : ITokenRequest<AcceptFxBuytaskResponse>
    {
        public string token { get; set; }

        /// <summary>
        /// taskid 
        /// </summary>
        public string tid { get; set; }


        /// <summary>
        /// 操作员工
        /// </summary>
        public string opemp { get; set; }

        /// <summary>
        /// 任务编码
        /// </summary>
        public string taskcode { get; set; }

        #region ILJRequest Members

        /// <summary>
        /// Returns a constant operation name, so renaming the class leaves this name unchanged.
        /// </summary>
        public string GetApiName()
        {
            return "AcceptFxBuytask";
        }

        #endregion
    }






    /// <summary>
    /// 接受分享的采购任务
    /// </summary>
    public sealed class AcceptFxBuytaskResponse : TelteVel.Net.SPI.Com.LJResponse
    {
    }
}
