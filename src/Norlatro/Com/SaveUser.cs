/*
 * Request and response for the SaveUser call; the request repeats the User model's fields next to
 * a token, and the response adds a userid to LJResponse.
 */
using TelteVel.Net.SPI.Com;
using Norlatro.Com.Model;

namespace Norlatro.Com
{
    /// <summary>
    /// SaveUser API 请求描述
    /// </summary>
    public sealed class SaveUserRequest : ITokenRequest<SaveUserResponse>
    {

        public string token { get; set; }
        /// <summary>
        /// Unlike in User, userid and cusid are nullable here, so they can be left null.
        /// </summary>
        public int? userid { get; set; }
        public int? cusid { get; set; }
        public string usercode { get; set; }
        public string username { get; set; }
        public string tele { get; set; }
        public string email { get; set; }
        public string qq { get; set; }
        public string address { get; set; }
        public int? inuse { get; set; }
        public int? usertype { get; set; }
        public string GetApiName()
        {
            return "SaveUser";
        }
    }
    /// <summary>
    /// SaveUser API 返回描述
    /// </summary>
    /// <seealso cref="TelteVel.Net.SPI.Com.LJResponse" />
    public sealed class SaveUserResponse : LJResponse
    {
        /// <summary>
        /// Nullable, so a response may carry no userid.
        /// </summary>
        public int? userid { get; set; }
    }
}
