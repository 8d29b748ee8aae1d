/*
 * Request for the "GetMtrlDscrp" call that implements both DirectService's ITokenRequest and
 * ILJRequest for the same response type. It carries token and fxmtrlid. The response holds two
 * strings, descrp and detail.
 */
namespace WelbeNex.ROS
{
    public sealed class GetMtrlDscrpRequest : DirectService.Server.Com.ROS.ITokenRequest<GetMtrlDscrpResponse>, TelteVel.Net.SPI.Com.ILJRequest<GetMtrlDscrpResponse>
    {
        public string GetApiName() { return "GetMtrlDscrp"; }
        public string token { get; set; }
        public int fxmtrlid { get; set; }

    }




    public sealed class GetMtrlDscrpResponse : TelteVel.Net.SPI.Com.LJResponse
    {
        public string descrp {  get; set; }
        public string detail {  get; set; }
    }
}
