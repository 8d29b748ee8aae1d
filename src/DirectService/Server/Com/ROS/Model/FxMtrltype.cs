namespace DirectService.Server.Com.ROS.Model
{
    /// <summary>
    /// Sealed data record. category is the only nullable number, so a missing category is null
    /// while parentid, sonflag, lp and sortid fall back to zero. picdata is a byte array held by
    /// reference and may be null.
    /// </summary>
    public sealed class FxMtrltype
    {
        /// <summary>
        /// comid
        /// </summary>
        public int comid { get; set; }
        /// <summary>
        /// mtrltypeid
        /// </summary>
        public int mtrltypeid { get; set; }
        /// <summary>
        /// mtrltype
        /// </summary>
        public string mtrltype { get; set; }
        /// <summary>
        /// handtype
        /// </summary>
        public string handtype { get; set; }
        /// <summary>
        /// sonflag
        /// </summary>
        public int sonflag { get; set; }
        /// <summary>
        /// parentid
        /// </summary>
        public int parentid { get; set; }
        /// <summary>
        /// mtrltypeid_erp
        /// </summary>
        public int mtrltypeid_erp { get; set; }
        /// <summary>
        /// picdata
        /// </summary>
        public byte[] picdata { get; set; }
        /// <summary>
        /// category
        /// </summary>
        public int? category { get; set; }
        /// <summary>
        /// lp
        /// </summary>
        public int lp { get; set; }
        /// <summary>
        /// sortid
        /// </summary>
        public int sortid { get; set; }
    }
}
