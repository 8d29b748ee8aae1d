/*
 * Response for GetFjBackData, carrying its result as one byte array.
 */
using TelteVel.Net.SPI.Com;

namespace Norlatro.Com
{
    [LJApi("GetFjBackData")]
    public sealed class GetFjBackDataResponse : LJResponse
    {
        public byte[] data { get; set; }
    }
}
