/*
 * Request for EditErpuser, carrying a token, the taskid and the erpuser value to send. Its paired
 * response carries no extra fields.
 */
using TelteVel.Net.SPI.Com;

namespace Norlatro.Com
{
    [LJApi("EditErpuser")]
    public sealed class EditErpuserRequest : ITokenRequest<EditErpuserResponse>
    {
        public string token { get; set; }
        public int taskid { get; set; }
        public string erpuser { get; set; }

        public string GetApiName()
        {
            return "EditErpuser";
        }
    }
}
