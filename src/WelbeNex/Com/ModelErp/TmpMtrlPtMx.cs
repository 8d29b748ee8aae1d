/*
 * Holds one row of nullable quantities and a price with ids and codes, and has no logic.
 */
namespace WelbeNex.Com.ModelErp
{
    public sealed class TmpMtrlPtMx
    {
        public int? pid { get; set; }

        public int? mtrlid { get; set; }

        public decimal? ptqty { get; set; }

        public decimal? addptqty { get; set; }

        public decimal? moresaleqty { get; set; }

        /// <summary>
        /// refQty and realQty are mixed-case, unlike the other properties, so name-based mapping
        /// must match this spelling exactly.
        /// </summary>
        public decimal? refQty { get; set; }

        public decimal? realQty { get; set; }

        public string reason { get; set; }

        public decimal? planprice { get; set; }

        public string pfcode { get; set; }

        public string wpcode { get; set; }
    }
}
