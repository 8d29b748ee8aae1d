namespace DirectService.Server.Com.ROS.Model
{
    /// <summary>
    /// 颜色基本信息
    /// </summary>
    public sealed  class FxColor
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
            // comid is held together with colorid_erp, so one ERP colour id is read in the scope
            // of a single company.
            get { return this._comid; }
            set { this._comid = value; }
        }




        /// <summary>
        /// ERP颜色ID
        /// </summary>
        private int _colorid_erp;

        /// <summary>
        /// ERP颜色ID
        /// </summary>
        public int colorid_erp
        {
            get { return this._colorid_erp; }
            set { this._colorid_erp = value; }
        }



        /// <summary>
        /// 颜色名称
        /// </summary>
        private string _colorname;

        /// <summary>
        /// 颜色名称
        /// </summary>
        public string colorname
        {
            get { return this._colorname; }
            set { this._colorname = value; }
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
            // printid is a string here, whereas several other models in this namespace keep
            // printid as an int; convert it before comparing across them.
            get { return this._printid; }
            set { this._printid = value; }
        }
        #endregion
    }
}
