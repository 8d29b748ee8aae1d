/*
 * Response for HelloWord2, returning bytes in RspFile. It has the same shape as HelloWordResponse.
 */
using TelteVel.Net.SPI.Com;
namespace Norlatro.Com
{
    [LJApi("HelloWord2", false)]//无token即可调用
    public sealed class HelloWord2Response : LJResponse
    {
        public byte[] RspFile { get; set; }
    }
}
