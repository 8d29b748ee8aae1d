/*
 * Request for GetCdSaletaskCusReturnReport, bounded by replydateA and replydateZ. Unlike the
 * GetCdLog range, these DateTime values are not nullable, so each always holds a value:
 * DateTime.MinValue when not set.
 */
using TelteVel.Net.SPI.Com;

namespace Norlatro.Com
{
    [LJApi("GetCdSaletaskCusReturnReport")]
    public sealed class GetCdSaletaskCusReturnReportRequest : ITokenRequest<GetCdSaletaskCusReturnReportResponse>
    {
        public string token { get; set; }
        public System.DateTime replydateA { get; set; }
        public System.DateTime replydateZ { get; set; }

        public string GetApiName()
        {
            return "GetCdSaletaskCusReturnReport";
        }
    }
}
