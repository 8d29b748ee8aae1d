/*
 * Request for AD_GetClientList carrying a token and an integer query mode, paired with
 * AD_GetClientListResponse.
 */
using TelteVel.Net.SPI.Com;
using WelbeNex.Com.Model;

namespace Norlatro.Com.Admin
{
    /// <summary>
    /// 获取当前登录的用户列表
    /// </summary>
    public sealed class AD_GetClientListRequest : ITokenRequest<AD_GetClientListResponse>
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
        /// mode is an int with no range check, and it is 0 if never set.
        /// </summary>
        int _mode;
        /// <summary>
        /// 查询模式
        /// </summary>
        public int mode
        {
            get { return _mode; }
            set { _mode = value; }
        }
        public string GetApiName()
        {
            return "AD_GetClientList";
        }
    }
}
