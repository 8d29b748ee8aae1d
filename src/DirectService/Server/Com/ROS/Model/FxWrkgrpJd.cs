/*
 * Holds one row of task progress data as a sealed class of pass-through properties, each backed by
 * a single private field and set without checks. Every value-type field here is non-nullable, so a
 * new instance reports 0 for ids and quantities and DateTime.MinValue for both dates, never null.
 * The quantities are decimals, and no property is computed from another: finishqty, taskqty,
 * orderqty and qty are all stored independently.
 */
namespace DirectService.Server.Com.ROS.Model
{
    public sealed class FxWrkgrpJd
    {
        private int _TaskId;
        private int _PrintId;
        /// <summary>
        /// jdprintid sits beside printid as a separate int, and this class does not relate the two.
        /// </summary>
        private int _JdPrintId;
        private string _WrkGrpName;
        private decimal _OrderQty;
        private decimal _TaskQty;
        /// <summary>
        /// Example: setting taskqty to 100 and finishqty to 120 keeps both values, since nothing
        /// here caps finishqty at taskqty or orderqty.
        /// </summary>
        private decimal _FinishQty;
        private string _UserName;
        /// <summary>
        /// Non-nullable DateTime, so an unset editdate reads as DateTime.MinValue. Callers that
        /// need "no date" have to test for that value, because null is not possible here.
        /// </summary>
        private System.DateTime _EditDate;
        /// <summary>
        /// mtrlid and the material code, name and mode strings are set separately, so changing one
        /// does not refresh the others.
        /// </summary>
        private int _MtrlId;
        private string _MtrlCode;
        private string _MtrlName;
        private string _MtrlMode;
        private string _Status;
        private string _WoodCode;
        private string _PCode;
        /// <summary>
        /// Kept alongside orderqty and taskqty as its own field, and no getter derives it from the
        /// others.
        /// </summary>
        private decimal _Qty;
        /// <summary>
        /// Non-nullable like _EditDate, in contrast to the nullable requiredate on
        /// FxSptPriceChangemx.
        /// </summary>
        private System.DateTime _RequireDate;

        public int taskid
        {
            get
            {
                return _TaskId;
            }
            set
            {
                _TaskId = value;
            }
        }


        public int printid
        {
            get
            {
                return _PrintId;
            }
            set
            {
                _PrintId = value;
            }
        }


        public int jdprintid
        {
            get
            {
                return _JdPrintId;
            }
            set
            {
                _JdPrintId = value;
            }
        }


        public string wrkgrpname
        {
            get
            {
                return _WrkGrpName;
            }
            set
            {
                _WrkGrpName = value;
            }
        }


        public decimal orderqty
        {
            get
            {
                return _OrderQty;
            }
            set
            {
                _OrderQty = value;
            }
        }


        public decimal taskqty
        {
            get
            {
                return _TaskQty;
            }
            set
            {
                _TaskQty = value;
            }
        }


        public decimal finishqty
        {
            get
            {
                return _FinishQty;
            }
            set
            {
                _FinishQty = value;
            }
        }


        public string username
        {
            get
            {
                return _UserName;
            }
            set
            {
                _UserName = value;
            }
        }


        public System.DateTime editdate
        {
            get
            {
                return _EditDate;
            }
            set
            {
                _EditDate = value;
            }
        }


        public int mtrlid
        {
            get
            {
                return _MtrlId;
            }
            set
            {
                _MtrlId = value;
            }
        }


        public string mtrlcode
        {
            get
            {
                return _MtrlCode;
            }
            set
            {
                _MtrlCode = value;
            }
        }


        public string mtrlname
        {
            get
            {
                return _MtrlName;
            }
            set
            {
                _MtrlName = value;
            }
        }


        public string mtrlmode
        {
            get
            {
                return _MtrlMode;
            }
            set
            {
                _MtrlMode = value;
            }
        }


        public string status
        {
            get
            {
                return _Status;
            }
            set
            {
                _Status = value;
            }
        }


        public string woodcode
        {
            get
            {
                return _WoodCode;
            }
            set
            {
                _WoodCode = value;
            }
        }


        public string pcode
        {
            get
            {
                return _PCode;
            }
            set
            {
                _PCode = value;
            }
        }


        public decimal qty
        {
            get
            {
                return _Qty;
            }
            set
            {
                _Qty = value;
            }
        }


        public System.DateTime requiredate
        {
            get
            {
                return _RequireDate;
            }
            set
            {
                _RequireDate = value;
            }
        }
    }
}
