using TelteVel.Net.SPI.Com;

namespace Norlatro.Com
{
    /// <summary>
    /// ResetPsw API 请求描述
    /// </summary>
    public sealed class ResetPswRequest : ITokenRequest<ResetPswResponse>
    {

        public string token { get; set; }
        /// <summary>
        /// An unset userid is sent as zero, since the field is not nullable.
        /// </summary>
        public int userid { get; set; }
        public string GetApiName()
        {
            // The endpoint name must match the server's exactly.
            return "ResetPsw";
        }
    }
    /// <summary>
    /// ResetPsw API 返回描述
    /// </summary>
    /// <seealso cref="TelteVel.Net.SPI.Com.LJResponse" />
    public sealed class ResetPswResponse : LJResponse
    {
    }
}
