namespace DirectService.Server.Com.ROS.Model
{
    /// <summary>
    /// Pcode基本信息
    /// </summary>
    public sealed  class FxColorPcode
    {
        #region fields


        /// <summary>
        /// 公司ID
        /// </summary>
        private int _comid;

        /// <summary>
        /// 公司ID
        /// </summary>
        public int comid
        {
            // comid and pcodeid_erp are read as one pair, so the same ERP id may show up under
            // different companies.
            get { return this._comid; }
            set { this._comid = value; }
        }




        /// <summary>
        /// ERP Pcode_ID
        /// </summary>
        private int _pcodeid_erp;

        /// <summary>
        /// ERP Pcode_ID
        /// </summary>
        public int pcodeid_erp
        {
            get { return this._pcodeid_erp; }
            set { this._pcodeid_erp = value; }
        }



        /// <summary>
        /// Pcode
        /// </summary>
        private string _pcode;

        /// <summary>
        /// Pcode
        /// </summary>
        public string pcode
        {
            get { return this._pcode; }
            set { this._pcode = value; }
        }



        /// <summary>
        /// 打印ID
        /// </summary>
        private string _printid;

        /// <summary>
        /// 打印ID
        /// </summary>
        public string printid
        {
            // printid is a string in this class but an int in FxConfigureCodemx; any join between
            // them needs a conversion.
            get { return this._printid; }
            set { this._printid = value; }
        }
        #endregion
    }
}
