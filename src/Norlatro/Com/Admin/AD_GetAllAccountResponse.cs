/*
 * Reply to AD_GetAllAccount holding a list of AccountInfo entries, a count of logged-in clients
 * and a current mode string, next to the inherited ErrCode and ErrMsg.
 */
using System.Collections.Generic;
using TelteVel.Net.SPI.Com;
using WelbeNex.Com.Model;

namespace Norlatro.Com.Admin
{
    /// <summary>
    /// 查询当前登录的账户信息的响应
    /// </summary>
    public sealed class AD_GetAllAccountResponse : LJResponse
    {
        List<AccountInfo> _accounts;
        /// <summary>
        /// 账户信息
        /// </summary>
        public List<AccountInfo> accounts
        {
            get { return _accounts; }
            set { _accounts = value; }
        }

        /// <summary>
        /// An int, so a reply that never sets clientCount shows 0 rather than an unknown value.
        /// </summary>
        int _clientCount;
        /// <summary>
        /// 当前登录的客户端数量
        /// </summary>
        public int clientCount
        {
            get { return _clientCount; }
            set { _clientCount = value; }
        }

        string _currentMode;
        /// <summary>
        /// 当前模式
        /// </summary>
        public string currentMode
        {
            get { return _currentMode; }
            set { _currentMode = value; }
        }
    }
}
