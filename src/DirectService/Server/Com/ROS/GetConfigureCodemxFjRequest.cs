/*
 * Carries the same four int keys as EditConfigureCodemxFjRequest, without the file name, type or
 * bytes, under the GetConfigureCodemxFj name; the paired response returns name, type and md5
 * strings.
 */
namespace DirectService.Server.Com.ROS {
    using TelteVel.Net.SPI.Com;

    public sealed class GetConfigureCodemxFjRequest : ITokenRequest<GetConfigureCodemxFjResponse>
    {
        private string _token;
        private int _comid;
        private int _pzidErp;
        private int _printid;
        private int _fxmtrlid;

        public string GetApiName() => 
            "GetConfigureCodemxFj";

        public string token
        {
            get => 
                this._token;
            set => 
                this._token = value;
        }

        public int comid
        {
            get => 
                this._comid;
            set => 
                this._comid = value;
        }

        /// <summary>
        /// As in the edit request, the public name is pzid_erp while the field is _pzidErp, so both
        /// requests expose matching member names.
        /// </summary>
        public int pzid_erp
        {
            get => 
                this._pzidErp;
            set => 
                this._pzidErp = value;
        }

        public int printid
        {
            get => 
                this._printid;
            set => 
                this._printid = value;
        }

        public int fxmtrlid
        {
            get => 
                this._fxmtrlid;
            set => 
                this._fxmtrlid = value;
        }
    }
}
