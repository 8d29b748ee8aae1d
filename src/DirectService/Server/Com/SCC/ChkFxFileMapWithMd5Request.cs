/*
 * A request object sending a token and a list of MD5 strings, bound through ITokenRequest to a
 * response whose only added member is a list of strings. It lives in the SCC namespace but uses
 * the ROS ITokenRequest interface by its full name.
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

namespace DirectService.Server.Com.SCC
{
    /// <summary>
    /// 查询同步文件
    /// </summary>
    public sealed class ChkFxFileMapWithMd5Request : DirectService.Server.Com.ROS.ITokenRequest<ChkFxFileMapWithMd5Response>
    {
      
        #region ITokenRequest<ChkFxFileMapWithMd5Response> Members

      
        public string token
        {
            get;
            set;
        }

        public List<string> md5s
        {
            get;set;
        }
        #endregion

        #region ILJRequest Members

        /// <summary>
        /// Literal operation name, unaffected by class renames.
        /// </summary>
        public string GetApiName()
        {
            return "ChkFxFileMapWithMd5";
        }

        #endregion
    }






    /// <summary>
    /// 查询同步文件响应信息
    /// </summary>
    public sealed class ChkFxFileMapWithMd5Response : TelteVel.Net.SPI.Com.LJResponse
    {
        /// <summary>
        /// Holds the strings returned for the query, and is null until set.
        /// </summary>
        public List<string> retList
        {
            get; set;
        }
    }

}
