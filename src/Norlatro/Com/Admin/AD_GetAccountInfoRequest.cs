/*
 * Asks AD_GetAccountInfo for one account's details, authenticated by a token.
 */
using TelteVel.Net.SPI.Com;

namespace Norlatro.Com.Admin
{
    /// <summary>
    /// 查询当前登录的账户信息请求
    /// </summary>
    public sealed class AD_GetAccountInfoRequest : ITokenRequest<AD_GetAccountInfoResponse>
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
        /// Nothing here checks or trims the name, so an empty string is passed through as is.
        /// </summary>
        string _accountName;
        /// <summary>
        /// 账户账号名称，如果为空则读取token的管理员信息
        /// </summary>
        public string AccountName
        {
            get { return _accountName; }
            set { _accountName = value; }
        }
        /// <summary>
        /// GetApiName returns a constant, so the operation name never changes with the fields that
        /// are set.
        /// </summary>
        public string GetApiName()
        {
            return "AD_GetAccountInfo";
        }
    }
}
