/*
 * Mutable record of three ints (pid, mtrlid, pmtrlid), five nullable decimals, a reason string and
 * printid. Each is exposed as a plain get/set property with no checks or derived values.
 */
namespace WelbeNex.BLL.Erp
{
    public sealed class MtrlPtPackMx
    {
        private int _pid;
        private int _mtrlid;
        private int _pmtrlid;
        /// <summary>
        /// The decimal fields are nullable, so an unset value stays null and can be told apart from
        /// an explicit 0.
        /// </summary>
        private decimal? _addsaleqty;
        private decimal? _addptqty;
        private decimal? _moresaleqty;
        private decimal? _refQty;
        private decimal? _realQty;
        private string _reason;
        /// <summary>
        /// printid, like pid, mtrlid and pmtrlid, is a plain int, so an unset value reads as 0 and
        /// cannot be told apart from a set 0.
        /// </summary>
        private int _printid;

        public int pid
        {
            get { return _pid; }
            set { _pid = value; }
        }

        public int mtrlid
        {
            get { return _mtrlid; }
            set { _mtrlid = value; }
        }

        public int pmtrlid
        {
            get { return _pmtrlid; }
            set { _pmtrlid = value; }
        }

        public decimal? addsaleqty
        {
            get { return _addsaleqty; }
            set { _addsaleqty = value; }
        }

        public decimal? addptqty
        {
            get { return _addptqty; }
            set { _addptqty = value; }
        }

        public decimal? moresaleqty
        {
            get { return _moresaleqty; }
            set { _moresaleqty = value; }
        }

        public decimal? refQty
        {
            get { return _refQty; }
            set { _refQty = value; }
        }

        public decimal? realQty
        {
            get { return _realQty; }
            set { _realQty = value; }
        }

        public string reason
        {
            get { return _reason; }
            set { _reason = value; }
        }

        public int printid
        {
            get { return _printid; }
            set { _printid = value; }
        }
    }
}
