/*
 * Reply to GetCustsByTypeid with a custList of FxCompany, the same property name and type that
 * DelMtrltypesWithCustsRequest sends.
 */
namespace WelbeNex.ROS {
    using DirectService.Server.Com.ROS.Model;
    using TelteVel.Net.SPI.Com;
    using System.Collections.Generic;

    public sealed class GetCustsByTypeidResponse : LJResponse
    {
        private List<FxCompany> _custList;

        public List<FxCompany> custList
        {
            get => 
                this._custList;
            set => 
                this._custList = value;
        }
    }
}
