/*
 * Request for GetCusts that sends only a token. The reply lists Model.Cust entries.
 */
using TelteVel.Net.SPI.Com;

namespace Norlatro.Com
{
    [LJApi("GetCusts")]
    public sealed class GetCustsRequest : ITokenRequest<GetCustsResponse>
    {
        public string token { get; set; }

        public string GetApiName()
        {
            return "GetCusts";
        }
    }
}
