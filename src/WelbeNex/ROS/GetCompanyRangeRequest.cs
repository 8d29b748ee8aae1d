/*
 * Carries one int userid with the token under the GetCompanyRange name; the paired response
 * returns a list of FxCompany.
 */
namespace WelbeNex.ROS {
    using DirectService.Server.Com.ROS;
    using TelteVel.Net.SPI.Com;

    public sealed class GetCompanyRangeRequest : ITokenRequest<GetCompanyRangeResponse>
    {
        private int _userid;
        private string _token;

        public string GetApiName() => 
            "GetCompanyRange";

        /// <summary>
        /// Defaults to 0 when unset, the same as an explicit 0.
        /// </summary>
        public int userid
        {
            get => 
                this._userid;
            set => 
                this._userid = value;
        }

        public string token
        {
            get => 
                this._token;
            set => 
                this._token = value;
        }
    }
}
