/*
 * Wraps a single FxCompany as comInfo, with the token, for the EditRegInfo call, unlike
 * EditCustInfoRequest, which sends a list.
 */
namespace DirectService.Server.Com.ROS {
    using DirectService.Server.Com.ROS.Model;
    using TelteVel.Net.SPI.Com;

    public sealed class EditRegInfoRequest : ITokenRequest<EditRegInfoResponse>
    {
        private string _token;
        private FxCompany _comInfo;

        public string GetApiName() => 
            "EditRegInfo";

        public string token
        {
            get => 
                this._token;
            set => 
                this._token = value;
        }

        /// <summary>
        /// Holds one record; a null value is stored without complaint.
        /// </summary>
        public FxCompany comInfo
        {
            get => 
                this._comInfo;
            set => 
                this._comInfo = value;
        }
    }
}
