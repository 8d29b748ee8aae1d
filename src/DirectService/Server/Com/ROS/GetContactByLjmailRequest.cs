using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    /// <summary>
    /// 取联系人
    /// </summary>
    public sealed class GetContactByLjmailRequest : ITokenRequest<GetContactByLjmailResponse>
    {
        /// <summary>
        /// token
        /// </summary>
        public string token { get; set; }
        /// <summary>
        /// 单位ID
        /// </summary>
        public int Commid { get; set; }
        /// <summary>
        /// 联系人账号
        /// </summary>
        public string Ljmail { get; set; }
        /// <summary>
        /// Commid and Ljmail together select one contact, so both should be set before sending.
        /// </summary>
        public string GetApiName()
        {
            // This routing name has to stay identical on the client and the server, or the call
            // will not resolve.
            return "GetContactByLjmail";
        }
    }

    /// <summary>
    /// 取联系人返回 
    /// </summary>
    public sealed class GetContactByLjmailResponse : LJResponse
    {
        /// <summary>
        /// 联系人
        /// </summary>
        public Model.FxLjmailContact Contact { get; set; }
    }
}
