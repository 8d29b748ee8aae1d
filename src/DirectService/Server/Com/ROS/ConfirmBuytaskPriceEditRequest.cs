/*
 * A request object naming one task by its string id and the operator, with a token;
 * ITokenRequest's type argument binds it to a response class that declares no members beyond
 * LJResponse.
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
    /// 确认下单价格编辑已完成
    /// </summary>
    public sealed class ConfirmBuytaskPriceEditRequest : ITokenRequest<ConfirmBuytaskPriceEditResponse>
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
        /// Fixed operation name, kept as a literal so it doesn't follow class renames.
        /// </summary>
        public string GetApiName()
        {
            return "ConfirmBuytaskPriceEdit";
        }

        #endregion
    }






    /// <summary>
    /// 确认下单价格编辑已完成
    /// </summary>
    public sealed class ConfirmBuytaskPriceEditResponse : TelteVel.Net.SPI.Com.LJResponse
    {
    }
}
