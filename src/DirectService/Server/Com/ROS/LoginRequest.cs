/*
 * Login request holding usercode and psw. It implements ILJRequest rather than ITokenRequest, so
 * it has no token property, and GetApiName returns a fixed name.
 */
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    public sealed class LoginRequest : ILJRequest<LoginResponse>
    {
        #region attributes
        private string _usercode;
        public string usercode { get { return this._usercode; } set { this._usercode = value; } }

        private string _psw;
        public string psw { get { return this._psw; } set { this._psw = value; } }
        #endregion

        public string GetApiName()
        {
            return "Login";
        }
    }
}
