/*
 * Request for GetCdLogUnreadCnt, sending a token and an optional BeginT/EndT range. The count
 * comes back in GetCdLogUnreadCntResponse.Cnt.
 */
using TelteVel.Net.SPI.Com;
using System;

namespace Norlatro.Com
{
    [LJApi("GetCdLogUnreadCnt")]
    public sealed class GetCdLogUnreadCntRequest : ITokenRequest<GetCdLogUnreadCntResponse>
    {
        public string token { get; set; }

        public DateTime? BeginT { get; set; }

        public DateTime? EndT { get; set; }

        public string GetApiName()
        {
            return "GetCdLogUnreadCnt";
        }
    }
}
