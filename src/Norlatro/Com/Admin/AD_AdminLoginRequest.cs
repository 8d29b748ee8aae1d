/*
 * Login request for an administrator, carrying a user id and a password. It implements ILJRequest
 * and has no token field, and the token comes back in AD_AdminLoginResponse.
 */
using TelteVel.Net.SPI.Com;

namespace Norlatro.Com.Admin
{
    /// <summary>
    /// 管理员登录请求
    /// </summary>
    public sealed class AD_AdminLoginRequest : ILJRequest<AD_AdminLoginResponse>
    {
        string _password;
        /// <summary>
        /// 密码
        /// </summary>
        public string password
        {
            get { return _password; }
            set { _password = value; }
        }

        string _userid;
        /// <summary>
        /// 登录名/邮箱/手机号
        /// </summary>
        public string userid
        {
            get { return _userid; }
            set { _userid = value; }
        }

        public string GetApiName()
        {
            return "AD_AdminLogin";
        }
    }
}
