/*
 * Holds one row's values, with a private field and a public get/set property for each column and
 * no other logic. Key names are attached to the type through the PK attribute. Every value-type
 * member except scid and TaskID is Nullable, so a missing value reads as null rather than as a
 * default.
 */
using System;
using TelteVel.DAL.SQL;

namespace WelbeNex.DAL2.Modle
{
    /// <summary>
    /// The array has one element, the single string "scid,TaskID", so PK.keys has length 1 and the
    /// comma is part of that string.
    /// </summary>
    [PK(new string[] { "scid,TaskID" })]
    public sealed class u_SaleTask
    {
        // scid and TaskID are plain ints, so a new instance holds 0 in both until they are set.
        int _scid;
        int _taskID;
        // String members start as null, not as an empty string.
        string _taskCode;
        // Nullable members start as null, and HasValue tells an unset value apart from a stored 0
        // or default date.
        Nullable<int> _kind;
        Nullable<int> _cusID;
        Nullable<DateTime> _taskdate;
        Nullable<DateTime> _requiredate;
        Nullable<DateTime> _accomplishdate;
        string _finishemp;
        Nullable<int> _status;
        string _opemp;
        string _modemp;
        Nullable<DateTime> _moddate;
        string _assignEmp;
        string _permitEmp;
        Nullable<DateTime> _permitDate;
        string _dscrp;
        Nullable<DateTime> _opdate;
        string _stopemp;
        Nullable<int> _ctmint;
        string _freight;
        Nullable<int> _printnum;
        Nullable<int> _banktypeid;
        // Money-like amounts use Nullable<decimal>, which keeps exact decimal digits instead of
        // binary floating point.
        Nullable<decimal> _damt;
        Nullable<int> _moneyid;
        string _relcode;
        string _paytype;
        string _dscrp2;
        string _freightTele;
        string _cusAddress;
        string _cusTele;
        string _cusFax;
        Nullable<decimal> _otheramt;
        Nullable<decimal> _mrate;
        string _upname;
        Nullable<DateTime> _pAuditingdate;
        string _pAuditingrep;
        Nullable<decimal> _msttakeamt;
        Nullable<decimal> _takeamt;
        Nullable<decimal> _takedamt;
        Nullable<int> _typeid;
        string _relRep;
        Nullable<int> _level;
        Nullable<DateTime> _sendTime;
        string _sendUser;
        string _fiebrelcode;
        Nullable<int> _mxrowcount;
        string _dscrp3;
        string _stopreason;
        Nullable<int> _exchangeid;
        string _reminddscrp;
        string _stationAddress;
        Nullable<int> _priceflag;
        Nullable<DateTime> _pricedate;
        string _pricerep;
        Nullable<int> _selecttype;
        string _relwillcode;
        Nullable<int> _cusidDl;
        Nullable<int> _relPid;
        // Properties read and write their fields directly, with no checks or conversions, so any
        // value, including null for strings, is accepted.
        public int scid
        {
            get { return this._scid; }
            set { this._scid = value; }
        }
        public int TaskID
        {
            get { return this._taskID; }
            set { this._taskID = value; }
        }
        public string TaskCode
        {
            get { return this._taskCode; }
            set { this._taskCode = value; }
        }
        public Nullable<int> kind
        {
            get { return this._kind; }
            set { this._kind = value; }
        }
        public Nullable<int> CusID
        {
            get { return this._cusID; }
            set { this._cusID = value; }
        }
        public Nullable<DateTime> taskdate
        {
            get { return this._taskdate; }
            set { this._taskdate = value; }
        }
        public Nullable<DateTime> requiredate
        {
            get { return this._requiredate; }
            set { this._requiredate = value; }
        }
        public Nullable<DateTime> accomplishdate
        {
            get { return this._accomplishdate; }
            set { this._accomplishdate = value; }
        }
        public string finishemp
        {
            get { return this._finishemp; }
            set { this._finishemp = value; }
        }
        public Nullable<int> Status
        {
            get { return this._status; }
            set { this._status = value; }
        }
        public string opemp
        {
            get { return this._opemp; }
            set { this._opemp = value; }
        }
        public string modemp
        {
            get { return this._modemp; }
            set { this._modemp = value; }
        }
        public Nullable<DateTime> moddate
        {
            get { return this._moddate; }
            set { this._moddate = value; }
        }
        // The property is Assign_Emp but the field is _assignEmp, so anything that matches members
        // by name has to use the property spelling.
        public string Assign_Emp
        {
            get { return this._assignEmp; }
            set { this._assignEmp = value; }
        }
        public string Permit_Emp
        {
            get { return this._permitEmp; }
            set { this._permitEmp = value; }
        }
        // Permit_date uses a lowercase "date", unlike its field _permitDate.
        public Nullable<DateTime> Permit_date
        {
            get { return this._permitDate; }
            set { this._permitDate = value; }
        }
        public string Dscrp
        {
            get { return this._dscrp; }
            set { this._dscrp = value; }
        }
        public Nullable<DateTime> opdate
        {
            get { return this._opdate; }
            set { this._opdate = value; }
        }
        public string stopemp
        {
            get { return this._stopemp; }
            set { this._stopemp = value; }
        }
        public Nullable<int> ctmint
        {
            get { return this._ctmint; }
            set { this._ctmint = value; }
        }
        public string freight
        {
            get { return this._freight; }
            set { this._freight = value; }
        }
        public Nullable<int> printnum
        {
            get { return this._printnum; }
            set { this._printnum = value; }
        }
        public Nullable<int> banktypeid
        {
            get { return this._banktypeid; }
            set { this._banktypeid = value; }
        }
        public Nullable<decimal> damt
        {
            get { return this._damt; }
            set { this._damt = value; }
        }
        public Nullable<int> moneyid
        {
            get { return this._moneyid; }
            set { this._moneyid = value; }
        }
        public string relcode
        {
            get { return this._relcode; }
            set { this._relcode = value; }
        }
        public string paytype
        {
            get { return this._paytype; }
            set { this._paytype = value; }
        }
        public string dscrp2
        {
            get { return this._dscrp2; }
            set { this._dscrp2 = value; }
        }
        // freight_tele, cus_address, cus_tele and cus_fax use underscores that their fields leave
        // out.
        public string freight_tele
        {
            get { return this._freightTele; }
            set { this._freightTele = value; }
        }
        public string cus_address
        {
            get { return this._cusAddress; }
            set { this._cusAddress = value; }
        }
        public string cus_tele
        {
            get { return this._cusTele; }
            set { this._cusTele = value; }
        }
        public string cus_fax
        {
            get { return this._cusFax; }
            set { this._cusFax = value; }
        }
        public Nullable<decimal> otheramt
        {
            get { return this._otheramt; }
            set { this._otheramt = value; }
        }
        public Nullable<decimal> mrate
        {
            get { return this._mrate; }
            set { this._mrate = value; }
        }
        public string upname
        {
            get { return this._upname; }
            set { this._upname = value; }
        }
        // p_Auditingdate and p_Auditingrep keep the underscore in the property name but not in the
        // field name.
        public Nullable<DateTime> p_Auditingdate
        {
            get { return this._pAuditingdate; }
            set { this._pAuditingdate = value; }
        }
        public string p_Auditingrep
        {
            get { return this._pAuditingrep; }
            set { this._pAuditingrep = value; }
        }
        public Nullable<decimal> msttakeamt
        {
            get { return this._msttakeamt; }
            set { this._msttakeamt = value; }
        }
        public Nullable<decimal> takeamt
        {
            get { return this._takeamt; }
            set { this._takeamt = value; }
        }
        public Nullable<decimal> takedamt
        {
            get { return this._takedamt; }
            set { this._takedamt = value; }
        }
        public Nullable<int> typeid
        {
            get { return this._typeid; }
            set { this._typeid = value; }
        }
        // rel_rep differs from its field _relRep in the same way.
        public string rel_rep
        {
            get { return this._relRep; }
            set { this._relRep = value; }
        }
        // The property name is level, the same as its field name apart from the underscore prefix.
        public Nullable<int> level
        {
            get { return this._level; }
            set { this._level = value; }
        }
        public Nullable<DateTime> sendTime
        {
            get { return this._sendTime; }
            set { this._sendTime = value; }
        }
        public string sendUser
        {
            get { return this._sendUser; }
            set { this._sendUser = value; }
        }
        public string fiebrelcode
        {
            get { return this._fiebrelcode; }
            set { this._fiebrelcode = value; }
        }
        public Nullable<int> mxrowcount
        {
            get { return this._mxrowcount; }
            set { this._mxrowcount = value; }
        }
        public string dscrp3
        {
            get { return this._dscrp3; }
            set { this._dscrp3 = value; }
        }
        public string stopreason
        {
            get { return this._stopreason; }
            set { this._stopreason = value; }
        }
        public Nullable<int> exchangeid
        {
            get { return this._exchangeid; }
            set { this._exchangeid = value; }
        }
        public string reminddscrp
        {
            get { return this._reminddscrp; }
            set { this._reminddscrp = value; }
        }
        // station_address is backed by _stationAddress.
        public string station_address
        {
            get { return this._stationAddress; }
            set { this._stationAddress = value; }
        }
        public Nullable<int> priceflag
        {
            get { return this._priceflag; }
            set { this._priceflag = value; }
        }
        public Nullable<DateTime> pricedate
        {
            get { return this._pricedate; }
            set { this._pricedate = value; }
        }
        public string pricerep
        {
            get { return this._pricerep; }
            set { this._pricerep = value; }
        }
        public Nullable<int> selecttype
        {
            get { return this._selecttype; }
            set { this._selecttype = value; }
        }
        public string relwillcode
        {
            get { return this._relwillcode; }
            set { this._relwillcode = value; }
        }
        // cusid_dl and rel_pid are backed by _cusidDl and _relPid.
        public Nullable<int> cusid_dl
        {
            get { return this._cusidDl; }
            set { this._cusidDl = value; }
        }
        public Nullable<int> rel_pid
        {
            get { return this._relPid; }
            set { this._relPid = value; }
        }
    }
}
