/*
 * Request for GetCdSaletaskOvertime7Report, sending a token, an integer daysBefore and an erpuser
 * string. Results come back as Model.Task items.
 */
using TelteVel.Net.SPI.Com;

namespace Norlatro.Com
{

    [LJApi("GetCdSaletaskOvertime7Report")]
    public sealed class GetCdSaletaskOvertime7ReportRequest : ITokenRequest<GetCdSaletaskOvertime7ReportResponse>
    {
        public string token { get; set; }
        public int daysBefore { get; set; }
        public string erpuser { get; set; }

        public string GetApiName()
        {
            return "GetCdSaletaskOvertime7Report";
        }
    }
}
