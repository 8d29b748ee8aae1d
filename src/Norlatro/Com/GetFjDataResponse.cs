/*
 * Response for GetFjData, returning its content as a single byte array.
 */
using TelteVel.Net.SPI.Com;

namespace Norlatro.Com
{
    [LJApi("GetFjData")]
    public sealed class GetFjDataResponse : LJResponse
    {
        public byte[] data { get; set; }
    }
}
