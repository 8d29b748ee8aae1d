/*
 * Holds one configuration-type record keyed by company and ERP id, exposed through pass-through
 * properties with no validation or derived values.
 */
namespace DirectService.Server.Com.ROS.Model
{
    /// <summary>
    /// Sealed, with only the implicit parameterless constructor, so instances are built empty and
    /// filled property by property; each int starts at 0 and the name at null.
    /// </summary>
    public sealed class FxConfigureType
    {
        #region fields

        /// <summary>
        /// 公司ID
        /// </summary>
        private int _comid;

        /// <summary>
        /// 凭证ID_ERP
        /// </summary>
        private int _contfigtypeid_erp;

        /// <summary>
        /// 名称
        /// </summary>
        private string _contfigtypename;

        /// <summary>
        /// 类型：1为属性组合，2为选项组合
        /// </summary>
        private int _contfigtype;

        /// <summary>
        /// 结构使用次数
        /// </summary>
        private int _usechflag;

        /// <summary>
        /// 公司ID
        /// </summary>
        public int comid
        {
            get { return this._comid; }
            set { this._comid = value; }
        }

        /// <summary>
        /// 凭证ID_ERP
        /// </summary>
        public int contfigtypeid_erp
        {
            get { return this._contfigtypeid_erp; }
            set { this._contfigtypeid_erp = value; }
        }

        /// <summary>
        /// 名称
        /// </summary>
        public string contfigtypename
        {
            get { return this._contfigtypename; }
            set { this._contfigtypename = value; }
        }

        /// <summary>
        /// 类型：1为属性组合，2为选项组合
        /// </summary>
        public int contfigtype
        {
            // Stores any int unchanged; values other than the two documented codes are not
            // rejected.
            get { return this._contfigtype; }
            set { this._contfigtype = value; }
        }

        /// <summary>
        /// 结构使用次数
        /// </summary>
        public int usechflag
        {
            // The setter accepts negatives or resets, and nothing here increments the count.
            get { return this._usechflag; }
            set { this._usechflag = value; }
        }


        #endregion
    }
}
