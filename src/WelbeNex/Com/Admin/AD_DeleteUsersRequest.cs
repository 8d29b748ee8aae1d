/*
 * Request for AD_DeleteUsers listing account ids as strings under a token. It implements
 * ILJRequest rather than ITokenRequest while still holding a token field.
 */
using System.Collections.Generic;
using TelteVel.Net.SPI.Com;

namespace WelbeNex.Com.Admin
{
    /// <summary>
    /// 删除用户请求
    /// </summary>
    public sealed class AD_DeleteUsersRequest : ILJRequest<AD_DeleteUsersResponse>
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
        /// The id list is passed on as set, with no check for null, empty or repeated ids.
        /// </summary>
        List<string> _userids;
        /// <summary>
        /// 需要删除的账户id列表
        /// </summary>
        public List<string> userids
        {
            get { return _userids; }
            set { _userids = value; }
        }
        public string GetApiName()
        {
            return "AD_DeleteUsers";
        }
    }
}
