/*
 * Adds pmtrlid to the pid and mtrlid key, so one pid and mtrlid pair can hold several rows, one
 * per pmtrlid value.
 */
using TelteVel.DAL.SQL;

namespace WelbeNex.DAL2.Modle
{
    [PK("pid,mtrlid,pmtrlid")]
    public sealed class u_tmp_mtrl_ptpackmx
    {
        public int pid { get; set; }
        public int mtrlid { get; set; }
        public int pmtrlid { get; set; }
        public decimal? addsaleqty { get; set; }
        public decimal? addptqty { get; set; }
        public decimal? refQty { get; set; }
        public decimal? realQty { get; set; }
        public string reason { get; set; }
    }
}
