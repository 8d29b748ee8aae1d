/*
 * Token-only request for the "GetNewTid" call; its response returns tid as a single string.
 */
namespace Norlatro.Com
{
    public sealed class GetNewTidRequest : ITokenRequest<GetNewTidResponse>
    {
        public string token { get; set; }
        public string GetApiName() { return "GetNewTid"; }
    }
   




    public sealed class GetNewTidResponse : TelteVel.Net.SPI.Com.LJResponse
    {
        public string tid { get; set; }
    }

}
