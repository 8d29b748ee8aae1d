/*
 * Sends a list of FxSaletaskPriceItemmx rows for one tid under the EditSaletaskPriceItemmx name;
 * the types come from the ROS namespaces although the request lives in SCC.
 */
namespace DirectService.Server.Com.SCC {
    using DirectService.Server.Com.ROS;
    using DirectService.Server.Com.ROS.Model;
    using TelteVel.Net.SPI.Com;
    using System.Collections.Generic;

    public sealed class EditSaletaskPriceItemmxRequest : ITokenRequest<EditSaletaskPriceItemmxResponse>
    {
        private string _token;
        private string _tid;
        private List<FxSaletaskPriceItemmx> _list;

        public string GetApiName() => 
            "EditSaletaskPriceItemmx";

        public string token
        {
            get => 
                this._token;
            set => 
                this._token = value;
        }

        /// <summary>
        /// tid is a string here, unlike the int ids of the ROS requests, so its value passes
        /// through without any numeric check.
        /// </summary>
        public string tid
        {
            get => 
                this._tid;
            set => 
                this._tid = value;
        }

        public List<FxSaletaskPriceItemmx> list
        {
            get => 
                this._list;
            set => 
                this._list = value;
        }
    }
}
