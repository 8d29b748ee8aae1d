/*
 * Login reply that adds a token string to the inherited ErrCode and ErrMsg. The token stays null
 * unless the reply sets it.
 */
using TelteVel.Net.SPI.Com;

namespace Norlatro.Com.Admin
{
    /// <summary>
    /// 管理员登录响应
    /// </summary>
    public sealed class AD_AdminLoginResponse : LJResponse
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


    }
}
