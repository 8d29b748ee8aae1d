/*
 * A request object holding a token and a list of FxScdef records, tied through ITokenRequest's
 * type argument to a response type with no members of its own beyond LJResponse.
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
    /// 添加送货地址信息
    /// </summary>
    public sealed class AddScdefRequest : ITokenRequest<AddScdefResponse>
    {
       
        #region ITokenRequest<AddScdefResponse> Members

       

        public string token
        {
            get;
            set;
        }

        /// <summary>
        /// 送货地址列表信息
        /// </summary>
        public List<FxScdef> list
        {
            get;set;
        }
        #endregion

        #region ILJRequest Members

        /// <summary>
        /// Returns a fixed name that identifies this request; it is a literal, so it stays the same
        /// if the class is renamed.
        /// </summary>
        public string GetApiName()
        {
            return "AddScdef";
        }

        #endregion
    }






    /// <summary>
    /// 添加送货地址信息
    /// </summary>
    public sealed class AddScdefResponse : TelteVel.Net.SPI.Com.LJResponse
    {
    }
}
