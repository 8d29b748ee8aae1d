/*
 * Request for HelloWord, with the same FileName and FileData fields as HelloWord2Request under a
 * different API name.
 */
using TelteVel.Net.SPI.Com;
namespace Norlatro.Com
{
    [LJApi("HelloWord", false)]//无token即可调用
    public sealed class HelloWordRequest : ILJRequest<HelloWordResponse>
    {
        public string FileName { get; set; }
        public byte[] FileData { get; set; }

        public string GetApiName()
        {
            return "HelloWord";
        }
    }
}
