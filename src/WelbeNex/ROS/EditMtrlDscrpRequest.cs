/*
 * Holds the EditMtrlDscrp inputs for one item id: two text fields, descrp and detail, and a list
 * of FxFileFj entries. The file list uses the same type as EditFxActivityRequest.
 */
namespace WelbeNex.ROS {
    using DirectService.Server.Com.ROS;
    using DirectService.Server.Com.ROS.Model;
    using TelteVel.Net.SPI.Com;
    using System.Collections.Generic;

    public sealed class EditMtrlDscrpRequest : ITokenRequest<EditMtrlDscrpResponse>
    {
        private string _token;
        private int _fxmtrlid;
        private string _descrp;
        private string _detail;
        private List<FxFileFj> _files;

        public string GetApiName() => 
            "EditMtrlDscrp";

        public string token
        {
            get => 
                this._token;
            set => 
                this._token = value;
        }

        /// <summary>
        /// fxmtrlid defaults to 0 if never set, which cannot be told apart from an explicit 0.
        /// </summary>
        public int fxmtrlid
        {
            get => 
                this._fxmtrlid;
            set => 
                this._fxmtrlid = value;
        }

        public string descrp
        {
            get => 
                this._descrp;
            set => 
                this._descrp = value;
        }

        public string detail
        {
            get => 
                this._detail;
            set => 
                this._detail = value;
        }

        /// <summary>
        /// Stored by reference and may stay null; the strings above are likewise unchecked.
        /// </summary>
        public List<FxFileFj> files
        {
            get => 
                this._files;
            set => 
                this._files = value;
        }
    }
}
