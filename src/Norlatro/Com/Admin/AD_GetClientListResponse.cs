/*
 * Reply to AD_GetClientList: a list of ClientInfo entries for online users plus the inherited
 * error fields. The list is null until set.
 */
using System.Collections.Generic;
using TelteVel.Net.SPI.Com;
using WelbeNex.Com.Model;

namespace Norlatro.Com.Admin
{
    /// <summary>
    /// 获取当前登录的用户列表的响应
    /// </summary>
    public sealed class AD_GetClientListResponse:LJResponse
    {
        List<ClientInfo> _clients;
        /// <summary>
        /// 在线用户列表
        /// </summary>
        public List<ClientInfo> clients
        {
            get { return _clients; }
            set { _clients = value; }
        }
    }
}
