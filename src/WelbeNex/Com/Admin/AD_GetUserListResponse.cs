/*
 * Reply to AD_GetUserList holding a list of AD_User entries beside the inherited ErrCode and
 * ErrMsg. The list is null until set.
 */
using System.Collections.Generic;
using TelteVel.Net.SPI.Com;
using WelbeNex.Com.Model;

namespace WelbeNex.Com.Admin
{
    /// <summary>
    /// 获取当前账户的用户列表
    /// </summary>
    public sealed class AD_GetUserListResponse : LJResponse
    {
        List<AD_User> _users;
        /// <summary>
        /// 查询到的账户列表
        /// </summary>
        public List<AD_User> users
        {
            get { return _users; }
            set { _users = value; }
        }
    }
}
