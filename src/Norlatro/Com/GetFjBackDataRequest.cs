/*
 * Request for GetFjBackData, keyed by taskid and printid and sent with a token. The reply returns
 * raw bytes in data.
 */
using TelteVel.Net.SPI.Com;

namespace Norlatro.Com
{
    [LJApi("GetFjBackData")]
    public sealed class GetFjBackDataRequest : ITokenRequest<GetFjBackDataResponse>
    {
        public string token { get; set; }
        public int taskid { get; set; }
        public int printid { get; set; }

        public string GetApiName()
        {
            return "GetFjBackData";
        }
    }
}
