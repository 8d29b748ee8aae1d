/*
 * Reply to AD_GetAccountInfo. Besides the inherited error code and message, it holds a single
 * AccountInfo object, which is null until set.
 */
using TelteVel.Net.SPI.Com;
using WelbeNex.Com.Model;

namespace Norlatro.Com.Admin
{
    /// <summary>
    /// 查询当前登录的账户信息的响应
    /// </summary>
    public sealed class AD_GetAccountInfoResponse : LJResponse
    {

        AccountInfo _accountInfo;
        /// <summary>
        /// 账户信息
        /// </summary>
        public AccountInfo accountInfo
        {
            get { return _accountInfo; }
            set { _accountInfo = value; }
        }


    }
}
