/*
 * Pairs a list of MtrlItem from the Models namespace with a list of FxMtrltype under the
 * DelMtrltypesWithMtrls name, mirroring DelMtrltypesWithCustsRequest with items in place of
 * companies. The lists are separate, so no length match or pairing is enforced here.
 */
namespace WelbeNex.ROS {
    using DirectService.Server.Com.Models;
    using DirectService.Server.Com.ROS.Model;
    using TelteVel.Net.SPI.Com;
    using Norlatro.Com;
    using System.Collections.Generic;

    public sealed class DelMtrltypesWithMtrlsRequest : ITokenRequest<DelMtrltypesWithMtrlsResponse>
    {
        private string _token;
        private List<MtrlItem> _mtrlList;
        private List<FxMtrltype> _typeList;

        public string GetApiName() => 
            "DelMtrltypesWithMtrls";

        public string token
        {
            get => 
                this._token;
            set => 
                this._token = value;
        }

        public List<MtrlItem> mtrlList
        {
            get => 
                this._mtrlList;
            set => 
                this._mtrlList = value;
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
