/*
 * Holds a row of nullable decimal quantities plus the dscrp text, keyed by the pid and mtrlid pair
 * that the PK attribute lists.
 */
using TelteVel.DAL.SQL;

namespace WelbeNex.DAL2.Modle
{
    [PK("pid,mtrlid")]
    public sealed class u_tmp_mtrl_pt
    {
        /// <summary>
        /// The key properties are non-nullable ints, so an unset key reads as 0 rather than null.
        /// </summary>
        public int pid { get; set; }
        public int mtrlid { get; set; }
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
    }
}
