/*
 * Pairs a list of FxCompany records with a list of FxMtrltype records under the
 * DelMtrltypesWithCusts name. The two lists are independent fields, so nothing here requires equal
 * lengths or matches one entry to another.
 */
namespace WelbeNex.ROS {
    using DirectService.Server.Com.ROS.Model;
    using TelteVel.Net.SPI.Com;
    using Norlatro.Com;
    using System.Collections.Generic;

    public sealed class DelMtrltypesWithCustsRequest : ITokenRequest<DelMtrltypesWithCustsResponse>
    {
        private string _token;
        private List<FxCompany> _custList;
        private List<FxMtrltype> _typeList;

        public string GetApiName() => 
            "DelMtrltypesWithCusts";

        public string token
        {
            get => 
                this._token;
            set => 
                this._token = value;
        }

        /// <summary>
        /// Either list may be null or empty, since the setters store whatever they are given.
        /// </summary>
        public List<FxCompany> custList
        {
            get => 
                this._custList;
            set => 
                this._custList = value;
        }

        public List<FxMtrltype> typeList
        {
            get => 
                this._typeList;
            set => 
                this._typeList = value;
        }
    }
}
