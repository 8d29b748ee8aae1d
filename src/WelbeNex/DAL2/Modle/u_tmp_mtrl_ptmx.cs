/*
 * Holds nullable quantities and a reason text for each pid and mtrlid pair that the PK attribute
 * lists.
 */
using TelteVel.DAL.SQL;

namespace WelbeNex.DAL2.Modle
{
    [PK("pid,mtrlid")]
    public sealed class u_tmp_mtrl_ptmx
    {
        public int pid { get; set; }
        public int mtrlid { get; set; }
        public decimal? ptqty { get; set; }
        public decimal? addptqty { get; set; }
        public decimal? moresaleqty { get; set; }
        public decimal? refQty { get; set; }
        public decimal? realQty { get; set; }
        public string reason { get; set; }
    }
}
