/*
 * Request for RqdateConfirm, sending a token, the taskid and an opemp string. The paired response
 * adds no fields.
 */
using TelteVel.Net.SPI.Com;

namespace Norlatro.Com
{
    [LJApi("RqdateConfirm")]
    public sealed class RqdateConfirmRequest : ITokenRequest<RqdateConfirmResponse>
    {
        public string token { get; set; }
        public int taskid { get; set; }
        public string opemp { get; set; }

        public string GetApiName()
        {
            return "RqdateConfirm";
        }
    }
}
