namespace DirectService.Server.Com.ROS.Model
{
    /// <summary>
    /// A configuration option header, keyed by comid and pzid_erp. inputtype, configtype and
    /// ifcheck are stored as plain ints with the codes listed below; nothing here checks that a
    /// value is in range.
    /// </summary>
    public sealed class FxConfigureCode
    {
        #region fields

        /// <summary>
        /// 公司ID
        /// </summary>
        private int _comid;

        /// <summary>
        /// 选项类型ID_ERP
        /// </summary>
        private int _typeid_erp;

        /// <summary>
        /// 凭证ID_ERP
        /// </summary>
        private int _pzid_erp;

        /// <summary>
        /// 选项类型代码
        /// </summary>
        private string _pzcode;

        /// <summary>
        /// 选项名称
        /// </summary>
        private string _name;

        /// <summary>
        /// 输入类型。0-自动设置、1-选择输出并输出唯一值、2-选择输出并允许输入、3-枚举
        /// </summary>
        private int _inputtype;

        /// <summary>
        /// 配置类型，1-选择配置，2-增减限制，3-和赠送组合，4-必选且只能唯一组合，5-必须配置的组合
        /// </summary>
        private int _configtype;

        /// <summary>
        /// 是否检验，1-校验数量，2-安装校验数量
        /// </summary>
        private int _ifcheck;

        /// <summary>
        /// 规则
        /// </summary>
        private string _rulestr;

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
        public int typeid_erp
        {
            get { return this._typeid_erp; }
            set { this._typeid_erp = value; }
        }

        /// <summary>
        /// 凭证ID_ERP
        /// </summary>
        public int pzid_erp
        {
            get { return this._pzid_erp; }
            set { this._pzid_erp = value; }
        }

        /// <summary>
        /// 选项类型代码
        /// </summary>
        public string pzcode
        {
            get { return this._pzcode; }
            set { this._pzcode = value; }
        }

        /// <summary>
        /// 选项名称
        /// </summary>
        public string name
        {
            get { return this._name; }
            set { this._name = value; }
        }

        /// <summary>
        /// 输入类型。0-自动设置、1-选择输出并输出唯一值、2-选择输出并允许输入、3-枚举
        /// </summary>
        public int inputtype
        {
            get { return this._inputtype; }
            set { this._inputtype = value; }
        }

        /// <summary>
        /// 配置类型，1-选择配置，2-增减限制，3-和赠送组合，4-必选且只能唯一组合，5-必须配置的组合
        /// </summary>
        public int configtype
        {
            get { return this._configtype; }
            set { this._configtype = value; }
        }

        /// <summary>
        /// 是否检验，1-校验数量，2-安装校验数量
        /// </summary>
        public int ifcheck
        {
            get { return this._ifcheck; }
            set { this._ifcheck = value; }
        }

        /// <summary>
        /// 规则
        /// </summary>
        public string rulestr
        {
            get { return this._rulestr; }
            set { this._rulestr = value; }
        }


        #endregion


    }
}
