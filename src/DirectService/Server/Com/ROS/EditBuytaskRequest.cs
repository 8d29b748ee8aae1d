/*
 * Holds the inputs of the EditBuytask call: a token, an opemp string, one FxSaletask and two lists
 * of line rows, each stored as set with no checks. GetApiName supplies the fixed name, and the
 * generic argument ties the request to EditBuytaskResponse.
 */
namespace DirectService.Server.Com.ROS {
    using DirectService.Server.Com.ROS.Model;
    using TelteVel.Net.SPI.Com;
    using System.Collections.Generic;

    public sealed class EditBuytaskRequest : ITokenRequest<EditBuytaskResponse>
    {
        private string _token;
        private string _opemp;
        private FxSaletask _task;
        /// <summary>
        /// Both lists are kept by reference, so items added after assignment are part of the
        /// request; lists that are never set stay null.
        /// </summary>
        private List<FxSaletaskmx> _taskmxs;
        private List<FxSaletaskItemMx> _itemmxs;

        public string GetApiName() => 
            "EditBuytask";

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

        public FxSaletask task
        {
            get => 
                this._task;
            set => 
                this._task = value;
        }

        public List<FxSaletaskmx> taskmxs
        {
            get => 
                this._taskmxs;
            set => 
                this._taskmxs = value;
        }

        public List<FxSaletaskItemMx> itemmxs
        {
            get => 
                this._itemmxs;
            set => 
                this._itemmxs = value;
        }
    }
}
