using TelteVel.Net.SPI.Com;

namespace Norlatro.Com
{
    /// <summary>
    /// SaveFJ API 请求描述
    /// </summary>
    public sealed class SaveFJRequest : ITokenRequest<SaveFJResponse>
    {

        public string token { get; set; }
        public int taskid { get; set; }
        public int printid { get; set; }
        /// <summary>
        /// The raw file bytes go inside the request body, so the size of the request grows with the
        /// size of the file.
        /// </summary>
        public byte[] fileData { get; set; }
        /// <summary>
        /// Its fields are the same as SaveFJBack's; only this name tells the two calls apart.
        /// </summary>
        public string GetApiName()
        {
            return "SaveFJ";
        }
    }
    /// <summary>
    /// SaveFJ API 返回描述
    /// </summary>
    /// <seealso cref="TelteVel.Net.SPI.Com.LJResponse" />
    public sealed class SaveFJResponse : LJResponse
    {
    }
}
