/*
 * Carries one file with its keys for the EditConfigureCodemxFj call: four int ids, a name, a type
 * string and the raw bytes. Every property is a plain field pass-through, so unset ints read 0 and
 * unset strings or bytes read null. The reply, EditConfigureCodemxFjResponse, returns a filemd5
 * string.
 */
namespace DirectService.Server.Com.ROS {
    using TelteVel.Net.SPI.Com;

    public sealed class EditConfigureCodemxFjRequest : ITokenRequest<EditConfigureCodemxFjResponse>
    {
        private string _token;
        private int _comid;
        private int _pzidErp;
        private int _printid;
        private int _fxmtrlid;
        private string _fileName;
        private string _fileType;
        private byte[] _fileData;

        public string GetApiName() => 
            "EditConfigureCodemxFj";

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
        /// The public name keeps the underscore spelling pzid_erp while the backing field is
        /// _pzidErp, so code that reads members by name sees pzid_erp.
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

        public string fileName
        {
            get => 
                this._fileName;
            set => 
                this._fileName = value;
        }

        public string fileType
        {
            get => 
                this._fileType;
            set => 
                this._fileType = value;
        }

        /// <summary>
        /// The setter keeps the caller's array, not a copy, so changing that array before the
        /// request is used changes what it holds.
        /// </summary>
        public byte[] fileData
        {
            get => 
                this._fileData;
            set => 
                this._fileData = value;
        }
    }
}
