using TelteVel.Cache.Db;
using TelteVel.ComEntity;
using TelteVel.D;
using TelteVel.Db;
using TelteVel.Db.Sql;
using TelteVel.ICache;
using TelteVel.IDb;
using TelteVel.IDb.Lockers;
using TelteVel.Security.Cipher;
using TelteVel.Threading;
using TelteVel.Web.Host;
using Newtonsoft.Json;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Web;
using System.Web.Configuration;
using System.Web.UI;

using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;
using TelteVel.Net.SPI.Ros.Com;
using DirectService.Server.Com.SCC;

namespace DirectService.Server.Com.ROS
{
    /// <summary>
    /// 添加送货地址信息
    /// </summary>
    public sealed class AddScdefRequest : ITokenRequest<AddScdefResponse>
    {
       
        #region ITokenRequest<AddScdefResponse> Members

       

        /// <summary>
        /// Session token for the call; the reply type is fixed as AddScdefResponse through the
        /// generic ITokenRequest argument.
        /// </summary>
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
        /// Server operation name; the whole list of delivery addresses is sent in one call, so the
        /// server receives every entry at once.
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
