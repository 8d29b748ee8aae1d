/*
 * Carries token, usercode and psw for a request that GetApiName names "Login", typed through
 * ILJRequest to LoginResponse.
 */
using TelteVel.Net.SPI.Com;
using Norlatro.Com.Model;

namespace Norlatro.Com
{
    public sealed class LoginRequest : ILJRequest<LoginResponse>
    {
        public string token { get; set; }
        public string usercode { get; set; }
        public string psw { get; set; }

        public string GetApiName()
        {
            return "Login";
        }
    }
}
