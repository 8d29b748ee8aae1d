/*
 * Data holder for one FiebBuyTask record: taskcode, two int? status fields, user strings (opemp,
 * modemp, permit_emp, confirmuser), several DateTime? values, billamt and mrate, and strings such
 * as comname, address, tele, freight and freight_tele. Every member is a public get/set property
 * over a private field, with no validation or logic between members. Most value-type members are
 * nullable, so absent data is kept as null; Complete is the exception.
 */
using System;

namespace DirectService.Server.Com.ROS.Model
{
    public sealed class FiebBuyTask
    {
        #region attributes
        private string _taskcode;
        public string taskcode { get { return this._taskcode; } set { this._taskcode = value; } }

        /// <summary>
        /// status and packetStatus are int?, so null means no value was set. Test HasValue or use
        /// GetValueOrDefault rather than assuming 0.
        /// </summary>
        private int? _status;
        public int? status { get { return this._status; } set { this._status = value; } }

        private string _opemp;
        public string opemp { get { return this._opemp; } set { this._opemp = value; } }

        private string _modemp;
        public string modemp { get { return this._modemp; } set { this._modemp = value; } }

        /// <summary>
        /// Each DateTime? here (moddate, permit_date, opdate, requiredate, confirmtime) may be
        /// null, and reading .Value on a null one throws InvalidOperationException.
        /// </summary>
        private DateTime? _moddate;
        public DateTime? moddate { get { return this._moddate; } set { this._moddate = value; } }

        private string _permit_emp;
        public string permit_emp { get { return this._permit_emp; } set { this._permit_emp = value; } }

        private DateTime? _permit_date;
        public DateTime? permit_date { get { return this._permit_date; } set { this._permit_date = value; } }

        private string _dscrp;
        public string dscrp { get { return this._dscrp; } set { this._dscrp = value; } }

        private DateTime? _opdate;
        public DateTime? opdate { get { return this._opdate; } set { this._opdate = value; } }

        private string _train;
        public string train { get { return this._train; } set { this._train = value; } }

        /// <summary>
        /// billamt and mrate are decimal?, so C# lifted arithmetic carries null through. For
        /// example, billamt 100 times mrate 1.2 gives 120.0, but if either is null the product is
        /// null, not 0.
        /// </summary>
        private decimal? _billamt;
        public decimal? billamt { get { return this._billamt; } set { this._billamt = value; } }

        private decimal? _mrate;
        public decimal? mrate { get { return this._mrate; } set { this._mrate = value; } }

        private string _banktypename;
        public string banktypename { get { return this._banktypename; } set { this._banktypename = value; } }

        private string _moneyname;
        public string moneyname { get { return this._moneyname; } set { this._moneyname = value; } }

        private string _dscrp2;
        public string dscrp2 { get { return this._dscrp2; } set { this._dscrp2 = value; } }

        private DateTime? _requiredate;
        public DateTime? requiredate { get { return this._requiredate; } set { this._requiredate = value; } }

        private int? _packetStatus;

        public int? packetStatus { get { return this._packetStatus; } set { this._packetStatus = value; } }

        private string _confirmuser;
        public string confirmuser { get { return this._confirmuser; } set { this._confirmuser = value; } }

        private DateTime? _confirmtime;
        public DateTime? confirmtime { get { return this._confirmtime; } set { this._confirmtime = value; } }

        /// <summary>
        /// cuscode through freight_tele are independent strings with no checks, and any of them may
        /// be null when not set.
        /// </summary>
        private string _cuscode;
        public string cuscode { get { return this._cuscode; } set { this._cuscode = value; } }

        private string _comname;
        public string comname { get { return this._comname; } set { this._comname = value; } }

        private string _simplename;
        public string simplename { get { return this._simplename; } set { this._simplename = value; } }

        private string _address;
        public string address { get { return this._address; } set { this._address = value; } }

        private string _custype;
        public string custype { get { return this._custype; } set { this._custype = value; } }

        private string _tele;
        public string tele { get { return this._tele; } set { this._tele = value; } }

        private string _freight;
        public string freight { get { return this._freight; } set { this._freight = value; } }

        private string _freight_tele;
        public string freight_tele { get { return this._freight_tele; } set { this._freight_tele = value; } }

        /// <summary>
        /// Complete is a plain int, unlike the other numeric members, so an unset value reads as 0
        /// and cannot be told apart from an explicit 0.
        /// </summary>
        private int _Complete;
        public int Complete { get { return this._Complete; } set { this._Complete = value; } }
        #endregion
    }
}
