/*
 * Carries only the token for the GetCusAddressList call; with no filter or paging field, the
 * request has nothing else to vary.
 */
namespace DirectService.Server.Com.SCC {
    using DirectService.Server.Com.ROS;
    using TelteVel.Net.SPI.Com;

    public sealed class GetCusAddressListRequest : ITokenRequest<GetCusAddressListResponse>
    {
        private string _token;

        public string GetApiName() => 
            "GetCusAddressList";

        public string token
        {
            get => 
                this._token;
            set => 
                this._token = value;
        }
    }
}
