/*
 * Carries one int typeid with the token under the GetCustsByTypeid name; the paired response lists
 * FxCompany records as custList.
 */
namespace WelbeNex.ROS {
    using DirectService.Server.Com.ROS.Model;
    using TelteVel.Net.SPI.Com;
    using Norlatro.Com;

    public sealed class GetCustsByTypeidRequest : ITokenRequest<GetCustsByTypeidResponse>
    {
        private int _typeid;
        private string _token;

        public string GetApiName() => 
            "GetCustsByTypeid";

        /// <summary>
        /// Left unset, typeid reads 0, which the object cannot tell apart from a chosen 0.
        /// </summary>
        public int typeid
        {
            get => 
                this._typeid;
            set => 
                this._typeid = value;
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
