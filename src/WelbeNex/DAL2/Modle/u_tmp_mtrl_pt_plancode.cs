/*
 * Holds one row keyed by pid alone, the only column the PK attribute lists; every other property,
 * scid included, is nullable.
 */
using TelteVel.DAL.SQL;
using System;

namespace WelbeNex.DAL2.Modle
{
    [PK("pid")]
    public sealed class u_tmp_mtrl_pt_plancode
    {
        public int pid { get; set; }
        public int? scid { get; set; }
        public string plancode { get; set; }
        public string opemp { get; set; }
        public DateTime? opdate { get; set; }
        /// <summary>
        /// saleOutWareDateA and saleOutWareDateZ are separate nullable values, and nothing here
        /// requires either one to be set.
        /// </summary>
        public DateTime? saleOutWareDateA { get; set; }
        public DateTime? saleOutWareDateZ { get; set; }
        public decimal? saleAvgParm { get; set; }
        public string forecastExpression { get; set; }
        public int? status { get; set; }
        public string confirmEmp { get; set; }
        public DateTime? confirmDate { get; set; }
    }
}
