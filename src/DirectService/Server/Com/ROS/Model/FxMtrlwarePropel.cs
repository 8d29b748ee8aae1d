using System;

namespace DirectService.Server.Com.ROS.Model
{
    /// <summary>
    /// Sealed data record with every value optional. The int ids, the decimal notauditnoallocqty
    /// and the DateTime senddate are all nullable, so unset values arrive as null rather than zero
    /// or DateTime.MinValue. Callers must test HasValue before arithmetic or date comparison. The
    /// string fields may also be null. No field is checked or derived here, and any link between
    /// comid and comid_send is left to other code.
    /// </summary>
    public sealed class FxMtrlwarePropel
    {
        /// <summary>
        /// comid
        /// </summary>
        public int? comid { get; set; }
        /// <summary>
        /// comid_send
        /// </summary>
        public int? comid_send { get; set; }
        /// <summary>
        /// scid
        /// </summary>
        public int? scid { get; set; }
        /// <summary>
        /// mtrlwareid
        /// </summary>
        public int? mtrlwareid { get; set; }
        /// <summary>
        /// mtrlid
        /// </summary>
        public int? mtrlid { get; set; }
        /// <summary>
        /// mtrlcode
        /// </summary>
        public string mtrlcode { get; set; }
        /// <summary>
        /// mtrlname
        /// </summary>
        public string mtrlname { get; set; }
        /// <summary>
        /// storagename
        /// </summary>
        public string storagename { get; set; }
        /// <summary>
        /// status
        /// </summary>
        public string status { get; set; }
        /// <summary>
        /// woodcode
        /// </summary>
        public string woodcode { get; set; }
        /// <summary>
        /// pcode
        /// </summary>
        public string pcode { get; set; }
        /// <summary>
        /// plancode
        /// </summary>
        public string plancode { get; set; }
        /// <summary>
        /// mtrlcuscode
        /// </summary>
        public string mtrlcuscode { get; set; }
        /// <summary>
        /// location
        /// </summary>
        public string location { get; set; }
        /// <summary>
        /// notauditnoallocqty
        /// </summary>
        public decimal? notauditnoallocqty { get; set; }
        /// <summary>
        /// senddate
        /// </summary>
        public DateTime? senddate { get; set; }
        /// <summary>
        /// mtrlmode
        /// </summary>
        public string mtrlmode { get; set; }
        /// <summary>
        /// unit
        /// </summary>
        public string unit { get; set; }
    }
}
