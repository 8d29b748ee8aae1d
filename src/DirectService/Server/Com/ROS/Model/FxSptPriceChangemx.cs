/*
 * Holds the values of one line record as a mutable, sealed class of pass-through properties. Each
 * property maps straight to a private field, with no checks, no defaults beyond the runtime ones
 * and no cross-field logic. It carries a billid of the same name and type as FxSptPriceChange,
 * along with ids, prices, quantity bounds, text codes, dates and a group of nullable int columns.
 * A caller builds it with the implicit parameterless constructor and sets only what it has. Unset
 * int and decimal fields read 0, while unset strings and unset Nullable fields read null.
 */
namespace DirectService.Server.Com.ROS.Model
{
    public sealed class FxSptPriceChangemx
    {
        /// <summary>
        /// billid and printid are both plain ints with no combined key logic here, and nothing in
        /// this class enforces uniqueness of either one or of the pair.
        /// </summary>
        private int _BillId;
        private int _PrintId;
        /// <summary>
        /// _MtrlId and _MtrlId_Erp are independent ints, so setting one never updates the other; a
        /// caller that needs them aligned has to set both.
        /// </summary>
        private int _MtrlId;
        private int _MtrlId_Erp;
        /// <summary>
        /// Nullable, unlike _EnPrice below. For a new instance, price is null while enprice is 0m,
        /// so only this field can show that a price is missing.
        /// </summary>
        private System.Nullable<decimal> _Price;
        private string _DScrp;
        private decimal _EnPrice;
        /// <summary>
        /// Stored exactly as given, with no rounding, scaling or range check. Any arithmetic with
        /// price or enprice is not done in this class.
        /// </summary>
        private decimal _Rebate;
        /// <summary>
        /// Example: after qty_min is set to 10 and qty_max to 5, both values are kept as given,
        /// since no setter in this class compares the two bounds.
        /// </summary>
        private decimal _Qty_Min;
        private decimal _Qty_Max;
        private string _Unit;
        private string _JgDScrp;
        private string _Status;
        private string _WoodCode;
        private string _PCode;
        /// <summary>
        /// Both dates are nullable and independent, and nothing here orders requiredate before or
        /// after replydate.
        /// </summary>
        private System.Nullable<System.DateTime> _RequireDate;
        private System.Nullable<System.DateTime> _ReplyDate;
        /// <summary>
        /// A decimal rather than an int, so fractional values such as 2.5 are held exactly.
        /// </summary>
        private decimal _BuyDays;
        /// <summary>
        /// The material code, name and mode strings are stored alongside mtrlid without any lookup,
        /// so changing mtrlid leaves them as they were.
        /// </summary>
        private string _MtrlCode;
        private string _MtrlName;
        private string _MtrlMode;
        private string _MtrlSecType;
        private string _ZxMtrlMode;
        private string _UserMtrlMode;
        /// <summary>
        /// Seven nullable int columns follow, and each one defaults to null and is set on its own.
        /// The status, woodcode and pcode strings above are neither derived from these flags and
        /// types nor checked against them.
        /// </summary>
        private System.Nullable<int> _StatusFlag;
        private System.Nullable<int> _StatusType;
        private System.Nullable<int> _WoodcodeFlag;
        private System.Nullable<int> _WoodcodeType;
        private System.Nullable<int> _PcodeFlag;
        private System.Nullable<int> _PcodeType;
        private System.Nullable<int> _ConfigcodeType;


        public int billid
        {
            get
            {
                return _BillId;
            }
            set
            {
                _BillId = value;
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


        public int mtrlid_erp
        {
            get
            {
                return _MtrlId_Erp;
            }
            set
            {
                _MtrlId_Erp = value;
            }
        }


        public System.Nullable<decimal> price
        {
            get
            {
                return _Price;
            }
            set
            {
                _Price = value;
            }
        }


        /// <summary>
        /// Same property name as dscrp on FxSptPriceChange, but a separate field in a separate
        /// object, so setting one does not change the other.
        /// </summary>
        public string dscrp
        {
            get
            {
                return _DScrp;
            }
            set
            {
                _DScrp = value;
            }
        }


        public decimal enprice
        {
            get
            {
                return _EnPrice;
            }
            set
            {
                _EnPrice = value;
            }
        }


        public decimal rebate
        {
            get
            {
                return _Rebate;
            }
            set
            {
                _Rebate = value;
            }
        }


        public decimal qty_min
        {
            get
            {
                return _Qty_Min;
            }
            set
            {
                _Qty_Min = value;
            }
        }


        public decimal qty_max
        {
            get
            {
                return _Qty_Max;
            }
            set
            {
                _Qty_Max = value;
            }
        }


        public string unit
        {
            get
            {
                return _Unit;
            }
            set
            {
                _Unit = value;
            }
        }


        /// <summary>
        /// Held as a free string, with no parsing or length limit applied here.
        /// </summary>
        public string jgdscrp
        {
            get
            {
                return _JgDScrp;
            }
            set
            {
                _JgDScrp = value;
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


        public System.Nullable<System.DateTime> requiredate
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


        public System.Nullable<System.DateTime> replydate
        {
            get
            {
                return _ReplyDate;
            }
            set
            {
                _ReplyDate = value;
            }
        }


        public decimal buydays
        {
            get
            {
                return _BuyDays;
            }
            set
            {
                _BuyDays = value;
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


        public string mtrlsectype
        {
            get
            {
                return _MtrlSecType;
            }
            set
            {
                _MtrlSecType = value;
            }
        }


        public string zxmtrlmode
        {
            get
            {
                return _ZxMtrlMode;
            }
            set
            {
                _ZxMtrlMode = value;
            }
        }


        public string usermtrlmode
        {
            get
            {
                return _UserMtrlMode;
            }
            set
            {
                _UserMtrlMode = value;
            }
        }


        public System.Nullable<int> statusflag
        {
            get
            {
                return _StatusFlag;
            }
            set
            {
                _StatusFlag = value;
            }
        }


        public System.Nullable<int> statustype
        {
            get
            {
                return _StatusType;
            }
            set
            {
                _StatusType = value;
            }
        }


        public System.Nullable<int> woodcodeflag
        {
            get
            {
                return _WoodcodeFlag;
            }
            set
            {
                _WoodcodeFlag = value;
            }
        }


        public System.Nullable<int> woodcodetype
        {
            get
            {
                return _WoodcodeType;
            }
            set
            {
                _WoodcodeType = value;
            }
        }


        public System.Nullable<int> pcodeflag
        {
            get
            {
                return _PcodeFlag;
            }
            set
            {
                _PcodeFlag = value;
            }
        }


        public System.Nullable<int> pcodetype
        {
            get
            {
                return _PcodeType;
            }
            set
            {
                _PcodeType = value;
            }
        }


        public System.Nullable<int> configcodetype
        {
            get
            {
                return _ConfigcodeType;
            }
            set
            {
                _ConfigcodeType = value;
            }
        }
    }
}
