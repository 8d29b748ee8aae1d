using TelteVel.Net.SPI.Com;

namespace Norlatro.Com
{
    /// <summary>
    /// ModPsw API 请求描述
    /// </summary>
    public sealed class ModPswRequest : ITokenRequest<ModPswResponse>
    {

        /// <summary>
        /// The token is sent with the request and is kept apart from the old and new password
        /// values.
        /// </summary>
        public string token { get; set; }
        public string oldpsw { get; set; }
        public string newpsw { get; set; }
        /// <summary>
        /// The returned name selects the service endpoint, so it must match the server's name
        /// exactly; renaming the class does not change it.
        /// </summary>
        public string GetApiName()
        {
            return "ModPsw";
        }
    }
    /// <summary>
    /// ModPsw API 返回描述
    /// </summary>
    /// <seealso cref="TelteVel.Net.SPI.Com.LJResponse" />
    public sealed class ModPswResponse : LJResponse
    {
    }
}
