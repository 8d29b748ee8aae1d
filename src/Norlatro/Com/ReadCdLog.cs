using System.Collections.Generic;
using TelteVel.Net.SPI.Com;

namespace Norlatro.Com
{
    /// <summary>
    /// ReadCdLog API 请求描述
    /// </summary>
    public sealed class ReadCdLogRequest : ITokenRequest<ReadCdLogResponse>
    {

        public string token { get; set; }
        /// <summary>
        /// A null or empty list is sent as is; this type applies no check before the call.
        /// </summary>
        public List<int> logids { get; set; }
        /// <summary>
        /// The API name string is what routes the call, so it must stay exactly as the server
        /// expects.
        /// </summary>
        public string GetApiName()
        {
            return "ReadCdLog";
        }
    }
    /// <summary>
    /// ReadCdLog API 返回描述
    /// </summary>
    /// <seealso cref="TelteVel.Net.SPI.Com.LJResponse" />
    public sealed class ReadCdLogResponse : LJResponse
    {
    }
}
