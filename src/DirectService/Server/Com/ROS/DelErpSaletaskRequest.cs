/*
 * A request object with a token, an operator and a string task id, bound by ITokenRequest to a
 * response class that adds nothing to LJResponse.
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
    /// 删除Erp采购任务
    /// </summary>
    public sealed class DelErpSaletaskRequest : ITokenRequest<DelErpSaletaskResponse>
    {
        public string token { get; set; }


        /// <summary>
        /// opemp 
        /// </summary>
        public string opemp { get; set; }

        /// <summary>
        /// taskid
        /// </summary>
        public string tid { get; set; }
        #region ILJRequest Members

        /// <summary>
        /// Returns the literal name of the operation; the fields alone match other task requests
        /// here, so this string distinguishes it.
        /// </summary>
        public string GetApiName()
        {
            return "DelErpSaletask";
        }

        #endregion
    }






    /// <summary>
    /// 删除Erp采购任务
    /// </summary>
    public sealed class DelErpSaletaskResponse : TelteVel.Net.SPI.Com.LJResponse
    {
    }
}
