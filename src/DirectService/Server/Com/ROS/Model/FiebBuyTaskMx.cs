/*
 * Data holder for one FiebBuyTaskMx line: name and code strings such as mtrlname, mtrlcode,
 * mtrlcuscode, woodcode, pcode and plancode, decimal? amounts, a unit, a required date, a status
 * and two ids. Each member is a get/set property over a private field, with no logic. Nullable
 * types keep missing values as null; fxmtrlid is the exception.
 */
using System;

namespace DirectService.Server.Com.ROS.Model
{
    public sealed class FiebBuyTaskMx
    {
        #region attributes
        private int? _printid;
        public int? printid { get { return this._printid; } set { this._printid = value; } }

        private string _mtrlname;
        public string mtrlname { get { return this._mtrlname; } set { this._mtrlname = value; } }

        private string _mtrlcode;
        public string mtrlcode { get { return this._mtrlcode; } set { this._mtrlcode = value; } }

        private string _mtrlmode;
        public string mtrlmode { get { return this._mtrlmode; } set { this._mtrlmode = value; } }

        /// <summary>
        /// uqty and the other decimal? members (enprice, rebate, tax, price) use lifted arithmetic.
        /// For example, uqty 2 times price 3.5 gives 7.0, while a null on either side makes the
        /// result null.
        /// </summary>
        private decimal? _uqty;
        public decimal? uqty { get { return this._uqty; } set { this._uqty = value; } }

        private string _unit;
        public string unit { get { return this._unit; } set { this._unit = value; } }

        private decimal? _enprice;
        public decimal? enprice { get { return this._enprice; } set { this._enprice = value; } }

        private decimal? _rebate;
        public decimal? rebate { get { return this._rebate; } set { this._rebate = value; } }

        private decimal? _tax;
        public decimal? tax { get { return this._tax; } set { this._tax = value; } }

        private DateTime? _requiredate;
        public DateTime? requiredate { get { return this._requiredate; } set { this._requiredate = value; } }

        /// <summary>
        /// status is a string here, unlike the int? status on FiebBuyTask, so values from the two
        /// types cannot be compared directly.
        /// </summary>
        private string _status;
        public string status { get { return this._status; } set { this._status = value; } }

        private string _woodcode;
        public string woodcode { get { return this._woodcode; } set { this._woodcode = value; } }

        private string _pcode;
        public string pcode { get { return this._pcode; } set { this._pcode = value; } }

        private string _dscrp;
        public string dscrp { get { return this._dscrp; } set { this._dscrp = value; } }


        private string _mtrlcuscode;
        public string mtrlcuscode { get { return this._mtrlcuscode; } set { this._mtrlcuscode = value; } }


        /// <summary>
        /// mtrlid is int? and may be null, while fxmtrlid below is a plain int that defaults to 0
        /// when unset, so the two show absence differently.
        /// </summary>
        private int? _mtrlid;
        public int? mtrlid { get { return this._mtrlid; } set { this._mtrlid = value; } }

        private string _plancode;

        public string plancode { get { return this._plancode; } set { this._plancode = value; } }


        private decimal? _price;
        public decimal? price { get { return this._price; } set { this._price = value; } }

        private int _fxmtrlid;
        public int fxmtrlid { get { return this._fxmtrlid; } set { this._fxmtrlid = value; } }
        #endregion
    }
}
