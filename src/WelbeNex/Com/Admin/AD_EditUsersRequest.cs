/*
 * Request for AD_EditUsers carrying a token and a list of AD_User entries, with one list serving
 * both edits and additions. The reply adds only error fields.
 */
using System.Collections.Generic;
using TelteVel.Net.SPI.Com;
using WelbeNex.Com.Model;

namespace WelbeNex.Com.Admin
{
    /// <summary>
    /// 编辑/新增用户请求
    /// </summary>
    public sealed class AD_EditUsersRequest : ILJRequest<AD_EditUsersResponse>
    {
        string _token;
        /// <summary>
        /// token
        /// </summary>
        public string token
        {
            get { return _token; }
            set { _token = value; }
        }

        /// <summary>
        /// Null until set, and its entries are not checked here.
        /// </summary>
        List<AD_User> _users;
        /// <summary>
        /// 编辑/添加的账户
        /// </summary>
        public List<AD_User> users
        {
            get { return _users; }
            set { _users = value; }
        }
        public string GetApiName()
        {
            return "AD_EditUsers";
        }
    }
}
