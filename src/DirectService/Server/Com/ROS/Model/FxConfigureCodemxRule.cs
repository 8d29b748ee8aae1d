namespace DirectService.Server.Com.ROS.Model
{
    /// <summary>
    /// A rule that ties one option entry (pzid_erp, printid) to another (mxpzid_erp, mxprintid)
    /// inside the same comid. The two pairs have identical summaries, so the mx prefix alone tells
    /// the source entry from the linked one.
    /// </summary>
    public sealed class FxConfigureCodemxRule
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
        /// 选项类型ID_ERP
        /// </summary>
        private int _mxpzid_erp;

        /// <summary>
        /// 打印ID
        /// </summary>
        private int _mxprintid;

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
        /// 选项类型ID_ERP
        /// </summary>
        public int mxpzid_erp
        {
            get { return this._mxpzid_erp; }
            set { this._mxpzid_erp = value; }
        }

        /// <summary>
        /// 打印ID
        /// </summary>
        public int mxprintid
        {
            get { return this._mxprintid; }
            set { this._mxprintid = value; }
        }


        #endregion
    }
}
