/*
 * A request object carrying a token plus lists of FxUser and FxCompany records, implementing the
 * ITokenRequest interface from the DirectService ROS namespace; its response type adds nothing to
 * LJResponse.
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

namespace WelbeNex.ROS
{
    /// <summary>
    /// 删除公司相关的所有员工登录信息,这里只会删除登录方式0、1的账号，公众号(2)和钉钉(3)则不会删除
    /// </summary>
    public   sealed class DelCompanyWithUsersRequest: DirectService.Server.Com.ROS.ITokenRequest<DelCompanyWithUsersResponse>
    {
        /// <summary>
        /// Literal operation name; the two lists are held as set, and nothing here checks them for
        /// null or empty.
        /// </summary>
        public string GetApiName()
        {
            return "DelCompanyWithUsers";
        }

        public string token
        {
            get;
            set;
        }

        public List<FxUser> userList
        {
            get;
            set;
        }


        public List<FxCompany> comList
        {
            get;
            set;
        }
    }

    /// <summary>
    /// 删除公司相关的所有员工登录信息
    /// </summary>
    public sealed class DelCompanyWithUsersResponse : TelteVel.Net.SPI.Com.LJResponse
    {
    }
}
