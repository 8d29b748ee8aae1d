/*
 * Bundles one FxActivity with a list of FxFileFj items, an opemp string and the token for the
 * EditFxActivity call; the generic argument binds it to EditFxActivityResponse.
 */
namespace DirectService.Server.Com.ROS {
    using DirectService.Server.Com.ROS.Model;
    using TelteVel.Net.SPI.Com;
    using System.Collections.Generic;

    public sealed class EditFxActivityRequest : ITokenRequest<EditFxActivityResponse>
    {
        private string _token;
        private string _opemp;
        private FxActivity _activity;
        private List<FxFileFj> _files;

        public string GetApiName() => 
            "EditFxActivity";

        public string token
        {
            get => 
                this._token;
            set => 
                this._token = value;
        }

        public string opemp
        {
            get => 
                this._opemp;
            set => 
                this._opemp = value;
        }

        public FxActivity activity
        {
            get => 
                this._activity;
            set => 
                this._activity = value;
        }

        /// <summary>
        /// The files travel beside the activity rather than inside it; the list is stored by
        /// reference and may be left null.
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
