namespace DirectService.Server.Com.ROS.Model
{
    /// <summary>
    /// A detail entry under a configuration option, matched to FxConfigureCode through comid and
    /// pzid_erp, with printid naming the entry. It can carry an image file given by a name, an
    /// extension and an md5 string.
    /// </summary>
    public sealed class FxConfigureCodemx
    {
        #region fields

        /// <summary>
        /// 公司ID
        /// </summary>
        private int _comid;

        /// <summary>
        /// 选项类型ID_ERP
        /// </summary>
        private int _pzid_erp;

        /// <summary>
        /// 打印ID
        /// </summary>
        private int _printid;

        /// <summary>
        /// 选项编码
        /// </summary>
        private string _pzcodemx;

        /// <summary>
        /// 选项名称
        /// </summary>
        private string _namemx;

        /// <summary>
        /// 是否默认 0未选 1已选
        /// </summary>
        private int _ifdft;

        /// <summary>
        /// 文件名
        /// </summary>
        private string _fileName;

        /// <summary>
        /// 文件类型后缀
        /// </summary>
        private string _fileType;

        /// <summary>
        /// An md5 string that goes with fileName and fileType; it lets a caller compare files
        /// without holding their bytes.
        /// </summary>
        private string _filemd5;

        /// <summary>
        /// 公司ID
        /// </summary>
        public int comid
        {
            get { return this._comid; }
            set { this._comid = value; }
        }

        /// <summary>
        /// 选项类型ID_ERP
        /// </summary>
        public int pzid_erp
        {
            get { return this._pzid_erp; }
            set { this._pzid_erp = value; }
        }

        /// <summary>
        /// 打印ID
        /// </summary>
        public int printid
        {
            get { return this._printid; }
            set { this._printid = value; }
        }

        /// <summary>
        /// 选项编码
        /// </summary>
        public string pzcodemx
        {
            get { return this._pzcodemx; }
            set { this._pzcodemx = value; }
        }

        /// <summary>
        /// 选项名称
        /// </summary>
        public string namemx
        {
            get { return this._namemx; }
            set { this._namemx = value; }
        }

        /// <summary>
        /// 是否默认 0未选 1已选
        /// </summary>
        public int ifdft
        {
            get { return this._ifdft; }
            set { this._ifdft = value; }
        }

        /// <summary>
        /// 文件名
        /// </summary>
        public string fileName
        {
            get { return this._fileName; }
            set { this._fileName = value; }
        }

        /// <summary>
        /// 文件类型后缀
        /// </summary>
        public string fileType
        {
            get { return this._fileType; }
            set { this._fileType = value; }
        }

        public string filemd5
        {
            get { return this._filemd5; }
            set { this._filemd5 = value; }
        }

 
        #endregion
    }
}
