/*
 * Token-only request for AD_GetAllAccount. It has no filter fields, so the token is the only input
 * it carries to the call.
 */
using TelteVel.Net.SPI.Com;

namespace Norlatro.Com.Admin
{
    /// <summary>
    /// 查询当前登录的所有账户信息请求
    /// </summary>
    public sealed class AD_GetAllAccountRequest : ITokenRequest<AD_GetAllAccountResponse>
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

        public string GetApiName()
        {
            return "AD_GetAllAccount";
        }
    }
}
