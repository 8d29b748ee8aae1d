using System;

namespace DirectService.Server.Com.ROS.Model
{
    /// <summary>
    /// ERP附件信息模型
    /// </summary>
    public sealed class FxFileFj
    {
        #region fields

        /// <summary>
        /// 附件ID ERP
        /// </summary>
        private int? _fileid;

        /// <summary>
        /// 所属公司 ERP
        /// </summary>
        private int? _comid;

        /// <summary>
        /// 附件ID
        /// </summary>
        private int? _fileid_erp;

        /// <summary>
        /// erp关联球星信息的ID
        /// </summary>
        private int? _relid_erp;

        /// <summary>
        /// ERP附件类型(报价单、技术图纸，材料单等)
        /// </summary>
        private int? _classid_erp;

        /// <summary>
        /// erp业务点类型(订单，单据，分单，报价等)
        /// </summary>
        private int? _billtype;

        /// <summary>
        /// 显示用的名称
        /// </summary>
        private string _displayName;

        /// <summary>
        /// erp附件名称
        /// </summary>
        private string _fileName;

        /// <summary>
        /// 附件类型
        /// </summary>
        private string _fileType;

        /// <summary>
        /// 附件描述
        /// </summary>
        private string _dscrp;

        /// <summary>
        /// 操作人
        /// </summary>
        private string _opemp;

        /// <summary>
        /// 操作时间
        /// </summary>
        private DateTime? _opdate;

        /// <summary>
        /// The raw file content. The same content can also travel as a base64 string in _base64;
        /// nothing here keeps the two in step.
        /// </summary>
        private byte[] _fileData;

        /// <summary>
        /// 文件md5
        /// </summary>
        private string _filemd5;

        /// <summary>
        /// base64字符串
        /// </summary>
        private string _base64;

        /// <summary>
        /// 附件明细ID
        /// </summary>
        private int? _fjprintid;

        /// <summary>
        /// Not nullable, unlike the other ids in this class, so an unset value reads as 0.
        /// </summary>
        private int _fjType;
        #endregion

        #region properties


        /// <summary>
        /// 附件ID ERP
        /// </summary>
        public int? fileid
        {
            get { return this._fileid; }
            set { this._fileid = value; }
        }

        /// <summary>
        /// 所属公司
        /// </summary>
        public int? comid
        {
            get { return this._comid; }
            set { this._comid = value; }
        }

        /// <summary>
        /// 附件ID ERP
        /// </summary>
        public int? fileid_erp
        {
            get { return this._fileid_erp; }
            set { this._fileid_erp = value; }
        }

        /// <summary>
        /// erp关联球星信息的ID
        /// </summary>
        public int? relid_erp
        {
            get { return this._relid_erp; }
            set { this._relid_erp = value; }
        }

        /// <summary>
        /// ERP附件类型(报价单、技术图纸，材料单等)
        /// </summary>
        public int? classid_erp
        {
            get { return this._classid_erp; }
            set { this._classid_erp = value; }
        }

        /// <summary>
        /// erp业务点类型(订单，单据，分单，报价等)
        /// </summary>
        public int? billtype
        {
            get { return this._billtype; }
            set { this._billtype = value; }
        }

        /// <summary>
        /// 展示用的名称
        /// </summary>
        public string displayName
        {
            get { return _displayName; }
            set { _displayName = value; }
        }

        /// <summary>
        /// erp附件名称
        /// </summary>
        public string fileName
        {
            get { return this._fileName; }
            set { this._fileName = value; }
        }

        /// <summary>
        /// 附件类型
        /// </summary>
        public string fileType
        {
            get { return this._fileType; }
            set { this._fileType = value; }
        }

        /// <summary>
        /// 附件描述
        /// </summary>
        public string dscrp
        {
            get { return this._dscrp; }
            set { this._dscrp = value; }
        }

        /// <summary>
        /// 操作人
        /// </summary>
        public string opemp
        {
            get { return this._opemp; }
            set { this._opemp = value; }
        }

        /// <summary>
        /// 操作时间
        /// </summary>
        public DateTime? opdate
        {
            get { return this._opdate; }
            set { this._opdate = value; }
        }


        /// <summary>
        /// Returns the stored array by reference, with no copy made.
        /// </summary>
        public byte[] fileData
        {
            get { return this._fileData; }
            set { this._fileData = value; }
        }

        /// <summary>
        /// 文件md5
        /// </summary>
        public string filemd5
        {
            get { return this._filemd5; }
            set { this._filemd5 = value; }
        }

        /// <summary>
        /// Holds the file content as base64 text, for transports that cannot carry bytes; to decode
        /// it, use Convert.FromBase64String.
        /// </summary>
        public string base64
        {
            get { return this._base64; }
            set { this._base64 = value; }
        }

        /// <summary>
        /// 附件明细ID
        /// </summary>
        public int? fjprintid
        {
            get { return this._fjprintid; }
            set { this._fjprintid = value; }
        }


        /// <summary>
        /// An int with no listed codes; its default is 0.
        /// </summary>
        public int fjType
        {
            get { return this._fjType; }
            set { this._fjType = value; }
        }
        #endregion
    }
}
