/*
 * Holds the inputs of the EditWrkgrpJd call: two int keys, taskid and printid, an opemp string and
 * a list of FxWrkgrpJd rows. Nothing here ties the rows to the keys; each value is stored as
 * given.
 */
namespace DirectService.Server.Com.ROS {
    using DirectService.Server.Com.ROS.Model;
    using TelteVel.Net.SPI.Com;
    using System.Collections.Generic;

    public sealed class EditWrkgrpJdRequest : ITokenRequest<EditWrkgrpJdResponse>
    {
        private string _token;
        private int _taskid;
        private int _printid;
        private string _opemp;
        private List<FxWrkgrpJd> _list;

        public string GetApiName() => 
            "EditWrkgrpJd";

        public string token
        {
            get => 
                this._token;
            set => 
                this._token = value;
        }

        /// <summary>
        /// Int keys default to 0 when never set, so an unset taskid and an explicit 0 cannot be
        /// told apart in this object.
        /// </summary>
        public int taskid
        {
            get => 
                this._taskid;
            set => 
                this._taskid = value;
        }

        public int printid
        {
            get => 
                this._printid;
            set => 
                this._printid = value;
        }

        public string opemp
        {
            get => 
                this._opemp;
            set => 
                this._opemp = value;
        }

        public List<FxWrkgrpJd> list
        {
            get => 
                this._list;
            set => 
                this._list = value;
        }
    }
}
