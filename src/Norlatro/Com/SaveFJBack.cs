using TelteVel.Net.SPI.Com;

namespace Norlatro.Com
{
    /// <summary>
    /// SaveFJBack API 请求描述
    /// </summary>
    public sealed class SaveFJBackRequest : ITokenRequest<SaveFJBackResponse>
    {

        public string token { get; set; }
        public int taskid { get; set; }
        public int printid { get; set; }
        /// <summary>
        /// Same fields as SaveFJ; the service tells the two calls apart only by the API name below.
        /// </summary>
        public byte[] fileData { get; set; }
        public string GetApiName()
        {
            return "SaveFJBack";
        }
    }
    /// <summary>
    /// SaveFJBack API 返回描述
    /// </summary>
    /// <seealso cref="TelteVel.Net.SPI.Com.LJResponse" />
    public sealed class SaveFJBackResponse : LJResponse
    {
    }
}
