/*
 * Sends a whole list of FxCompany records under the EditCustInfo name, together with the token.
 */
namespace DirectService.Server.Com.ROS {
    using DirectService.Server.Com.ROS.Model;
    using TelteVel.Net.SPI.Com;
    using System.Collections.Generic;

    public sealed class EditCustInfoRequest : ITokenRequest<EditCustInfoResponse>
    {
        private string _token;
        private List<FxCompany> _list;

        public string GetApiName() => 
            "EditCustInfo";

        public string token
        {
            get => 
                this._token;
            set => 
                this._token = value;
        }

        /// <summary>
        /// The setter accepts both an empty list and a null list; no count or content check is made
        /// here.
        /// </summary>
        public List<FxCompany> list
        {
            get => 
                this._list;
            set => 
                this._list = value;
        }
    }
}
