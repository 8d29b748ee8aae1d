/*
 * Has the same shape as the price-edit confirmation: a token, an operator and a string task id,
 * bound through ITokenRequest to a response type that adds nothing to LJResponse.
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
    /// 确认下单
    /// </summary>
    public sealed class ConfirmBuytaskRequest : ITokenRequest<ConfirmBuytaskResponse>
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
        /// Three requests in this namespace carry exactly these fields, so this literal is what
        /// distinguishes the operation by name.
        /// </summary>
        public string GetApiName()
        {
            return "ConfirmBuytask";
        }

        #endregion
    }






    /// <summary>
    /// 确认下单
    /// </summary>
    public sealed class ConfirmBuytaskResponse : TelteVel.Net.SPI.Com.LJResponse
    {
    }
}
