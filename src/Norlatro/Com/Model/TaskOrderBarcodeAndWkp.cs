/*
 * Two plain data shapes with only auto-properties and no logic: a barcode row and a work-order
 * row, each tied to a task. Both carry taskid, ordercode and the material fields mtrlcode,
 * mtrlname and mtrlmode, so the two rows can be lined up on those values.
 */
using System;

namespace Norlatro.Com.Model
{
    /// <summary>
    /// 条码
    /// </summary>
    public sealed class TaskOrderBarcode
    {
        /// <summary>
        /// Every numeric and date field in both classes is nullable, so a value that was never set
        /// stays null instead of becoming 0.
        /// </summary>
        public int? taskid { get; set; }
        public string barcode { get; set; }
        public int? inflag { get; set; }
        public int? outflag { get; set; }
        public int? cmgflag { get; set; }
        public int? sjflag { get; set; }
        public string ordercode { get; set; }
        public string mtrlcode { get; set; }
        public string mtrlname { get; set; }
        public string mtrlmode { get; set; }
        public decimal? packqty { get; set; }
        public decimal? qty { get; set; }
        public int? ifpban { get; set; }
    }
    /// <summary>
    /// 工订单
    /// </summary>
    public sealed class TaskOrderWkp
    {
        public int? taskid { get; set; }
        public int? orderid { get; set; }
        public int? scid { get; set; }
        public int? wrkgrpid { get; set; }
        public int? owrkgrpid { get; set; }
        public string wkpname { get; set; }
        public int? workgroupid { get; set; }
        /// <summary>
        /// DateTime? is why the using System directive is needed.
        /// </summary>
        public DateTime? begindate { get; set; }
        public DateTime? requiredate { get; set; }
        /// <summary>
        /// Quantities use decimal?, so fractional amounts are kept exactly.
        /// </summary>
        public decimal? orderqty { get; set; }
        public decimal? taskqty { get; set; }
        public decimal? finishqty { get; set; }
        public decimal? stopqty { get; set; }
        public decimal? acceptqty { get; set; }

        public string ordercode { get; set; }
        public string mtrlcode { get; set; }
        public string mtrlname { get; set; }
        public string mtrlmode { get; set; }
        public string wrkgrpname { get; set; }
        public string owrkgrpname { get; set; }
        public string workgroupname { get; set; }
    }
}
