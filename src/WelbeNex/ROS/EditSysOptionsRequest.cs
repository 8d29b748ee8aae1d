/*
 * Sends two lists of FxSysOption, optionList and scidOptionList, under the EditSysOptions name.
 * Both use the same element type from WelbeNex.ROS.Model, so only the property that holds an entry
 * tells the two groups apart.
 */
namespace WelbeNex.ROS {
    using WelbeNex.ROS.Model;
    using DirectService.Server.Com.ROS;
    using TelteVel.Net.SPI.Com;
    using System.Collections.Generic;

    public sealed class EditSysOptionsRequest : ITokenRequest<EditSysOptionsResponse>
    {
        private string _token;
        private List<FxSysOption> _optionList;
        private List<FxSysOption> _scidOptionList;

        public string GetApiName() => 
            "EditSysOptions";

        public string token
        {
            get => 
                this._token;
            set => 
                this._token = value;
        }

        public List<FxSysOption> optionList
        {
            get => 
                this._optionList;
            set => 
                this._optionList = value;
        }

        /// <summary>
        /// May be left null or empty on its own; nothing here links it to optionList.
        /// </summary>
        public List<FxSysOption> scidOptionList
        {
            get => 
                this._scidOptionList;
            set => 
                this._scidOptionList = value;
        }
    }
}
