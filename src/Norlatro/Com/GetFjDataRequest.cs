/*
 * Request for GetFjData. Like GetFjBackData, it sends taskid and printid with a token, and it also
 * adds an erpuser string.
 */
using TelteVel.Net.SPI.Com;

namespace Norlatro.Com
{
    [LJApi("GetFjData")]
    public sealed class GetFjDataRequest : ITokenRequest<GetFjDataResponse>
    {
        public string token { get; set; }
        public int taskid { get; set; }
        public int printid { get; set; }
        public string erpuser { get; set; }

        public string GetApiName()
        {
            return "GetFjData";
        }
    }
}
