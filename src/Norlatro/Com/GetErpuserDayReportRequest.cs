/*
 * Request for GetErpuserDayReport over the outmxDateA to outmxDateZ range, sent with a token. The
 * reply is a list of Model.Task.
 */
using TelteVel.Net.SPI.Com;

namespace Norlatro.Com
{
    [LJApi("GetErpuserDayReport")]
    public sealed class GetErpuserDayReportRequest : ITokenRequest<GetErpuserDayReportResponse>
    {
        public string token { get; set; }
        public System.DateTime outmxDateA { get; set; }
        public System.DateTime outmxDateZ { get; set; }

        public string GetApiName()
        {
            return "GetErpuserDayReport";
        }
    }
}
