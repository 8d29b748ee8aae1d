/*
 * Holds one row of quantity figures as nullable decimals, alongside ids, a dscrp text and a code,
 * with no logic of its own.
 */
namespace WelbeNex.Com.ModelErp
{
    public sealed class TmpMtrlPt
    {
        public int? pid { get; set; }

        public int? mtrlid { get; set; }

        /// <summary>
        /// Null stays distinct from zero, and C# arithmetic on two decimal? values gives null if
        /// either side is null. For example, ckqty 5 plus a null addsaleqty yields null, not 5.
        /// </summary>
        public decimal? ckqty { get; set; }

        public decimal? addsaleqty { get; set; }

        public decimal? addptqty { get; set; }

        public decimal? finalckqty { get; set; }

        public decimal? ptqty { get; set; }

        public decimal? notptqty { get; set; }

        public decimal? finalnotptqty { get; set; }

        public string dscrp { get; set; }

        public decimal? salerqqty { get; set; }

        public decimal? wareqty { get; set; }

        public decimal? planqty { get; set; }

        public decimal? moresaleqty { get; set; }

        /// <summary>
        /// mtrlid_p and mtrlcode_p are separate from mtrlid, so one object can carry two different
        /// mtrlid values.
        /// </summary>
        public string mtrlcode_p { get; set; }

        public int? mtrlid_p { get; set; }
    }
}
