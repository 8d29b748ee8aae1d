/*
 * Sends a list of MtrlItem records with the token under the EditMtrlInfo name.
 */
namespace WelbeNex.ROS {
    using DirectService.Server.Com.Models;
    using DirectService.Server.Com.ROS;
    using TelteVel.Net.SPI.Com;
    using System.Collections.Generic;

    public sealed class EditMtrlInfoRequest : ITokenRequest<EditMtrlInfoResponse>
    {
        private string _token;
        private List<MtrlItem> _mtrls;

        public string GetApiName() => 
            "EditMtrlInfo";

        public string token
        {
            get => 
                this._token;
            set => 
                this._token = value;
        }

        /// <summary>
        /// The list itself is kept, not copies of its items, so edits to those items before the
        /// request is used still show up.
        /// </summary>
        public List<MtrlItem> mtrls
        {
            get => 
                this._mtrls;
            set => 
                this._mtrls = value;
        }
    }
}
