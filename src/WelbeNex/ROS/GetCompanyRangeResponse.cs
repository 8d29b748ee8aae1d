/*
 * Reply to GetCompanyRange holding a list of FxCompany, the same element type EditCustInfoRequest
 * sends; it is null until set.
 */
namespace WelbeNex.ROS {
    using DirectService.Server.Com.ROS.Model;
    using TelteVel.Net.SPI.Com;
    using System.Collections.Generic;

    public sealed class GetCompanyRangeResponse : LJResponse
    {
        private List<FxCompany> _companies;

        public List<FxCompany> companies
        {
            get => 
                this._companies;
            set => 
                this._companies = value;
        }
    }
}
