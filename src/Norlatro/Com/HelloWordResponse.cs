/*
 * Response for HelloWord, carrying the returned bytes in RspFile.
 */
using TelteVel.Net.SPI.Com;

namespace Norlatro.Com
{
    [LJApi("HelloWord", false)]//无token即可调用
    public sealed class HelloWordResponse : LJResponse
    {
        public byte[] RspFile { get; set; }
    }
}
