/*
 * Response for GetCdLogUnreadCnt, returning a single integer count in Cnt.
 */
using TelteVel.Net.SPI.Com;

namespace Norlatro.Com
{
    [LJApi("GetCdLogUnreadCnt")]
    public sealed class GetCdLogUnreadCntResponse : LJResponse
    {
        public int Cnt { get; set; }
    }
}
