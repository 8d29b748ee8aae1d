/*
 * Holds one record's values as a mutable, sealed property bag with no behaviour beyond storing and
 * returning them. Each lowercase public property reads and writes one private backing field, with
 * no validation, conversion or change notification. Callers create an instance through the
 * implicit parameterless constructor and can fill properties in any order, since no property
 * depends on another. Value-type fields declared without Nullable read as 0 until set, while the
 * Nullable ones read as null, so only the Nullable ones can tell "never set" apart from a real
 * zero. The billid name and int type also appear on FxSptPriceChangemx.
 */
namespace DirectService.Server.Com.ROS.Model
{
    public sealed class FxSptPriceChange
    {
        /// <summary>
        /// Plain int, so a freshly constructed instance reports billid 0 rather than null, and a
        /// caller cannot tell an unset id from a stored 0.
        /// </summary>
        private int _BillId;
        private string _BillCode;
        /// <summary>
        /// Nullable, so an absent date stays null instead of collapsing to default(DateTime).
        /// </summary>
        private System.Nullable<System.DateTime> _BillDate;
        private int _CusComId;
        /// <summary>
        /// Unlike _CusComId just above, this id is nullable: a new instance reads cuscomid as 0 but
        /// sptcomid as null.
        /// </summary>
        private System.Nullable<int> _SptComId;
        private string _DScrp;
        /// <summary>
        /// Any int is accepted, and nothing in this class restricts the values flag may take.
        /// </summary>
        private int _Flag;
        private string _AuditEmp;
        /// <summary>
        /// The audit, operation and modification timestamps are all nullable, and each is set
        /// independently of its paired employee string. No setter here fills one from the other.
        /// </summary>
        private System.Nullable<System.DateTime> _AuditDate;
        private System.Nullable<System.DateTime> _OpDate;
        private string _OpEmp;
        private System.Nullable<System.DateTime> _ModDate;
        private string _ModEmp;
        private string _InRep;
        private int _BillType;
        private string _SendUser;
        /// <summary>
        /// Nullable, while the neighbouring _SendCnt is a plain int, so an untouched instance has
        /// sendtime null and sendcnt 0.
        /// </summary>
        private System.Nullable<System.DateTime> _SendTime;
        private int _SendCnt;
        private string _SptName;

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


        public string billcode
        {
            get
            {
                return _BillCode;
            }
            set
            {
                _BillCode = value;
            }
        }


        public System.Nullable<System.DateTime> billdate
        {
            get
            {
                return _BillDate;
            }
            set
            {
                _BillDate = value;
            }
        }


        public int cuscomid
        {
            get
            {
                return _CusComId;
            }
            set
            {
                _CusComId = value;
            }
        }


        public System.Nullable<int> sptcomid
        {
            get
            {
                return _SptComId;
            }
            set
            {
                _SptComId = value;
            }
        }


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


        public int flag
        {
            get
            {
                return _Flag;
            }
            set
            {
                _Flag = value;
            }
        }


        public string auditemp
        {
            get
            {
                return _AuditEmp;
            }
            set
            {
                _AuditEmp = value;
            }
        }


        public System.Nullable<System.DateTime> auditdate
        {
            get
            {
                return _AuditDate;
            }
            set
            {
                _AuditDate = value;
            }
        }


        public System.Nullable<System.DateTime> opdate
        {
            get
            {
                return _OpDate;
            }
            set
            {
                _OpDate = value;
            }
        }


        public string opemp
        {
            get
            {
                return _OpEmp;
            }
            set
            {
                _OpEmp = value;
            }
        }


        public System.Nullable<System.DateTime> moddate
        {
            get
            {
                return _ModDate;
            }
            set
            {
                _ModDate = value;
            }
        }


        public string modemp
        {
            get
            {
                return _ModEmp;
            }
            set
            {
                _ModEmp = value;
            }
        }


        public string inrep
        {
            get
            {
                return _InRep;
            }
            set
            {
                _InRep = value;
            }
        }


        public int billtype
        {
            get
            {
                return _BillType;
            }
            set
            {
                _BillType = value;
            }
        }


        public string senduser
        {
            get
            {
                return _SendUser;
            }
            set
            {
                _SendUser = value;
            }
        }


        public System.Nullable<System.DateTime> sendtime
        {
            get
            {
                return _SendTime;
            }
            set
            {
                _SendTime = value;
            }
        }


        /// <summary>
        /// The setter stores the given value as is; it does not increment, and it keeps negative
        /// values too.
        /// </summary>
        public int sendcnt
        {
            get
            {
                return _SendCnt;
            }
            set
            {
                _SendCnt = value;
            }
        }


        public string sptname
        {
            get
            {
                return _SptName;
            }
            set
            {
                _SptName = value;
            }
        }
    }
}
