/*
 * Flat customer record with an integer key cusid, text fields for codes, names, contact and
 * freight details, and integer flags.
 */
namespace Norlatro.Com.Model
{
    public sealed class Cust
    {
        public int cusid { get; set; }
        public string cuscode { get; set; }
        public string cusname { get; set; }
        public string simplename { get; set; }
        public string custype { get; set; }
        public string tele { get; set; }
        public string address { get; set; }
        public string freight { get; set; }
        public string freight_tele { get; set; }
        public string precode { get; set; }
        public string usercode { get; set; }
        public string psw { get; set; }
        /// <summary>
        /// This is the only nullable flag, so an absent value stays distinct from zero, unlike
        /// ifskip and cusprop.
        /// </summary>
        public int? inuse { get; set; }
        public int ifskip { get; set; }
        public int cusprop { get; set; }
    }
}
