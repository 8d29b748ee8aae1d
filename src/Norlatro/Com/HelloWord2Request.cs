/*
 * Request for HelloWord2, sending a FileName and FileData bytes through ILJRequest, so no token
 * property is present.
 */
using TelteVel.Net.SPI.Com;
namespace Norlatro.Com
{
    [LJApi("HelloWord2", false)]//无token即可调用
    public sealed class HelloWord2Request : ILJRequest<HelloWord2Response>
    {
        public string FileName { get; set; }
        public byte[] FileData { get; set; }

        public string GetApiName()
        {
            return "HelloWord2";
        }
    }
}
