namespace DirectService.Server.Com.ROS.Model
{
    /// <summary>
    /// 木方式样基本信息
    /// </summary>
    public sealed  class FxColorWood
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
            // comid scopes woodcodeid_erp, so an ERP wood id only means something inside one
            // company.
            get { return this._comid; }
            set { this._comid = value; }
        }




        /// <summary>
        /// ERP材质ID
        /// </summary>
        private int _woodcodeid_erp;

        /// <summary>
        /// ERP材质ID
        /// </summary>
        public int woodcodeid_erp
        {
            get { return this._woodcodeid_erp; }
            set { this._woodcodeid_erp = value; }
        }



        /// <summary>
        /// 材质
        /// </summary>
        private string _woodcode;

        /// <summary>
        /// 材质
        /// </summary>
        public string woodcode
        {
            get { return this._woodcode; }
            set { this._woodcode = value; }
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
            // printid is a string here, just as in FxColor and FxColorPcode, so it is not matched
            // as a number unless it is converted.
            get { return this._printid; }
            set { this._printid = value; }
        }
        #endregion
    }
}
