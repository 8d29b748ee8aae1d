namespace DirectService.Server.Com.ROS.Model
{
    /// <summary>
    /// Company record: contact details, relation keys, sync intervals and a logo kept as raw bytes
    /// with its name and extension held apart. Every member is a plain field with no checks, so any
    /// value, including null, is stored as it is given.
    /// </summary>
    public sealed class FxCompany
    {
        #region fields

        /// <summary>
        /// 公司ID
        /// </summary>
        private int _comid;

        /// <summary>
        /// 是否可用
        /// </summary>
        private int _inuse;

        /// <summary>
        /// 关系类型
        /// </summary>
        private int _relationtype;

        /// <summary>
        /// 代码
        /// </summary>
        private string _relcode;

        /// <summary>
        /// 关系ID
        /// </summary>
        private int _relid;

        /// <summary>
        /// 公司名称
        /// </summary>
        private string _comname;

        /// <summary>
        /// 简称
        /// </summary>
        private string _simplename;

        /// <summary>
        /// 助记符
        /// </summary>
        private string _precode;

        /// <summary>
        /// 客户类型
        /// </summary>
        private string _custype;

        /// <summary>
        /// 固定电话
        /// </summary>
        private string _tele;

        /// <summary>
        /// 工厂地址
        /// </summary>
        private string _address;

        /// <summary>
        /// 物流单位
        /// </summary>
        private string _freight;

        /// <summary>
        /// Holds the freight contact phone shown by the freight_tele property; it sits beside the
        /// freight name.
        /// </summary>
        private string _freight_tele;
        /// <summary>
        /// 用户ID
        /// </summary>
        private string _cusid;

        /// <summary>
        /// 上传服务器物料类别代码
        /// </summary>
        private string _erpsccode;

        /// <summary>
        /// 同一客户可访问时间间隔
        /// </summary>
        private int _interval;

        /// <summary>
        /// 账户后缀(账户对应公司的显示)
        /// </summary>
        private string _fx_title_erp;

        /// <summary>
        /// 工厂联系人
        /// </summary>
        private string _erpOutrepName;

        /// <summary>
        /// 工厂电话
        /// </summary>
        private string _erpOutrepTele;

        /// <summary>
        /// 工厂电话1
        /// </summary>
        private string _erpOutrepTele1;

       /// <summary>
        /// 备注
       /// </summary>
        private string _dscrp;

       /// <summary>
        /// 服务器向ERP的上传导入数据任务时间间隔(小时)
       /// </summary>
        private int _taskInterval;

        /// <summary>
        /// 上级ID(客户专属工厂Id)
        /// </summary>
        private int fxcomid;

       /// <summary>
        /// 关系类型
       /// </summary>
        private int reltype;
       /// <summary>
        /// 可视供应商区域关联表CommarkareaERP的ID关联（多个通过,拼接）
       /// </summary>
        private string _relareastr;

       /// <summary>
       /// 公司Logo的数据流
       /// </summary>
        private byte[] _logoData;

       /// <summary>
       /// 公司Logo的文件名不含扩展名
       /// </summary>
        private string _fileName;

       /// <summary>
       /// 公司Logo的文件扩展名
       /// </summary>
        private string _fileType;

        #endregion

        #region properties

        /// <summary>
        /// 公司ID
        /// </summary>
        public int comid
        {
            get { return this._comid; }
            set { this._comid = value; }
        }

        /// <summary>
        /// 是否可用
        /// </summary>
        public int inuse
        {
            get { return this._inuse; }
            set { this._inuse = value; }
        }

        /// <summary>
        /// 关系类型
        /// </summary>
        public int relationtype
        {
            get { return this._relationtype; }
            set { this._relationtype = value; }
        }

        /// <summary>
        /// 代码
        /// </summary>
        public string relcode
        {
            get { return this._relcode; }
            set { this._relcode = value; }
        }

        /// <summary>
        /// 关系ID
        /// </summary>
        public int relid
        {
            get { return this._relid; }
            set { this._relid = value; }
        }

        /// <summary>
        /// 公司名称
        /// </summary>
        public string comname
        {
            get { return this._comname; }
            set { this._comname = value; }
        }

        /// <summary>
        /// 简称
        /// </summary>
        public string simplename
        {
            get { return this._simplename; }
            set { this._simplename = value; }
        }

        /// <summary>
        /// 助记符
        /// </summary>
        public string precode
        {
            get { return this._precode; }
            set { this._precode = value; }
        }

        /// <summary>
        /// 客户类型
        /// </summary>
        public string custype
        {
            get { return this._custype; }
            set { this._custype = value; }
        }

        /// <summary>
        /// 固定电话
        /// </summary>
        public string tele
        {
            get { return this._tele; }
            set { this._tele = value; }
        }

        /// <summary>
        /// 工厂地址
        /// </summary>
        public string address
        {
            get { return this._address; }
            set { this._address = value; }
        }

        /// <summary>
        /// 物流单位
        /// </summary>
        public string freight
        {
            get { return this._freight; }
            set { this._freight = value; }
        }

        /// <summary>
        /// 物流联系电话
        /// </summary>
        public string freight_tele
        {
            get { return this._freight_tele; }
            set { this._freight_tele = value; }
        }
        /// <summary>
        /// 用户ID
        /// </summary>
        public string cusid
        {
            get { return this._cusid; }
            set { this._cusid = value; }
        }

        /// <summary>
        /// 上传服务器物料类别代码
        /// </summary>
        public string erpsccode
        {
            get { return this._erpsccode; }
            set { this._erpsccode = value; }
        }

        /// <summary>
        /// 同一客户可访问时间间隔
        /// </summary>
        public int interval
        {
            get { return this._interval; }
            set { this._interval = value; }
        }

        /// <summary>
        /// 账户后缀(账户对应公司的显示)
        /// </summary>
        public string fx_title_erp
        {
            get { return this._fx_title_erp; }
            set { this._fx_title_erp = value; }
        }

        /// <summary>
        /// 工厂联系人
        /// </summary>
        public string erpOutrepName
        {
            get { return this._erpOutrepName; }
            set { this._erpOutrepName = value; }
        }

        /// <summary>
        /// 工厂电话
        /// </summary>
        public string erpOutrepTele
        {
            get { return this._erpOutrepTele; }
            set { this._erpOutrepTele = value; }
        }

        /// <summary>
        /// 工厂电话1
        /// </summary>
        public string erpOutrepTele1
        {
            get { return this._erpOutrepTele1; }
            set { this._erpOutrepTele1 = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string dscrp
        {
            get { return this._dscrp; }
            set { this._dscrp = value; }
        }

        /// <summary>
        /// 服务器向ERP的上传导入数据任务时间间隔(小时)
        /// </summary>
        public int taskInterval
        {
            get { return this._taskInterval; }
            set { this._taskInterval = value; }
        }


        /// <summary>
        /// 上级ID(客户专属工厂Id)
        /// </summary>
        public int Fxcomid
        {
            get { return this.fxcomid; }
            set { this.fxcomid = value; }
        }


        /// <summary>
        /// 关系类型
        /// </summary>
        public int Reltype
        {
            get { return this.reltype; }
            set { this.reltype = value; }
        }

        /// <summary>
        /// 可视供应商区域关联表CommarkareaERP的ID关联（多个通过,拼接）
        /// </summary>
        public string relareastr
        {
            get { return this._relareastr; }
            set { this._relareastr = value; }
        }

        /// <summary>
        /// 公司Logo的数据流
        /// </summary>
        public byte[] logoData
        {
            get { return this._logoData; }
            set { this._logoData = value; }
        }

        /// <summary>
        /// 公司Logo的文件名不含扩展名
        /// </summary>
        public string fileName
        {
            get { return this._fileName; }
            set { this._fileName = value; }
        }

        /// <summary>
        /// 公司Logo的文件扩展名
        /// </summary>
        public string fileType
        {
            get { return this._fileType; }
            set { this._fileType = value; }
        }
        #endregion
    }
}
