/*
 * Request for GetCdSaletaskDayReport over the taskdateA to taskdateZ range. Both bounds are
 * non-nullable DateTime values and travel with the token.
 */
using TelteVel.Net.SPI.Com;

namespace Norlatro.Com
{
    [LJApi("GetCdSaletaskDayReport")]
    public sealed class GetCdSaletaskDayReportRequest : ITokenRequest<GetCdSaletaskDayReportResponse>
    {
        public string token { get; set; }
        public System.DateTime taskdateA { get; set; }
        public System.DateTime taskdateZ { get; set; }

        public string GetApiName()
        {
            return "GetCdSaletaskDayReport";
        }
    }
}
