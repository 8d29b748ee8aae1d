/*
 * Token-only request for AD_GetUserList. With no other fields, the token is its sole input, and
 * AD_GetUserListResponse returns the users.
 */
using TelteVel.Net.SPI.Com;

namespace WelbeNex.Com.Admin
{
    /// <summary>
    /// 获取当前账户的用户列表
    /// </summary>
    public sealed class AD_GetUserListRequest : ILJRequest<AD_GetUserListResponse>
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
            return "AD_GetUserList";
        }
    }
}
