/*
 * Request with no token property that implements ILJRequest rather than ITokenRequest; its
 * response supplies token.
 */
namespace Norlatro.Com
{
    public sealed class GetTokenRequest : TelteVel.Net.SPI.Com.ILJRequest<GetTokenResponse>
    {
        public string GetApiName() { return "GetToken"; }
    }
  

 
    public sealed class GetTokenResponse : TelteVel.Net.SPI.Com.LJResponse
    {
        public string token { get; set; }
    }

}
