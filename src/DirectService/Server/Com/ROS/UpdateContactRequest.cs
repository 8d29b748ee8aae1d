/*
 * Declares a request whose only payload is the token, with an empty response, so the fixed name
 * alone identifies the operation.
 */
using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    /// <summary>
    /// 同步所有联系人
    /// </summary>
    public sealed class UpdateContactRequest : ITokenRequest<UpdateContactResponse>
    {
        public string token { get; set; }
        public string GetApiName()
        {
            return "UpdateContact";
        }
    }
    public sealed class UpdateContactResponse : LJResponse
    {
        
    }
}
