namespace DirectService.Server.Com.ROS.Model
{
    /// <summary>
    /// Sealed data record without validation. The int ids default to zero when unset, so zero
    /// cannot mark a real id distinct from "absent". The four string fields default to null, and
    /// code that reads them should allow for that.
    /// </summary>
    public sealed class FxMtrlConfigure2
    {
        /// <summary>
        /// comid
        /// </summary>
        public int comid { get; set; }
        /// <summary>
        /// pzid_erp
        /// </summary>
        public int pzid_erp { get; set; }
        /// <summary>
        /// printid
        /// </summary>
        public int printid { get; set; }
        /// <summary>
        /// Mtrlid_erp
        /// </summary>
        public int Mtrlid_erp { get; set; }
        /// <summary>
        /// pzcode
        /// </summary>
        public string pzcode { get; set; }
        /// <summary>
        /// pzname
        /// </summary>
        public string pzname { get; set; }
        /// <summary>
        /// pzcodemx
        /// </summary>
        public string pzcodemx { get; set; }
        /// <summary>
        /// pznamemx
        /// </summary>
        public string pznamemx { get; set; }
    }
}
