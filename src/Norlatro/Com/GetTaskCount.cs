/*
 * Token-only request for the "GetTaskCount" call; its response returns cnt as an array of
 * integers.
 */
namespace Norlatro.Com
{

    public sealed class GetTaskCountRequest : ITokenRequest<GetTaskCountResponse>
    {
        public string token { get; set; }
        public string GetApiName() { return "GetTaskCount"; }
    }



    public sealed class GetTaskCountResponse : TelteVel.Net.SPI.Com.LJResponse
    {
        public int[] cnt { get; set; }

    }

}
