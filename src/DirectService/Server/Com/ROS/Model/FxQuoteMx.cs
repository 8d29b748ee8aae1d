/*
 * Holds one quote line as a sealed data class, in three groups of fields: nullable line values,
 * material details with flag and type integers plus the latest quote and accept prices, and a copy
 * of quote header fields under the 表头 marker. Each property only sets and returns its backing
 * field, with no checks, conversions or derived values, so setters can run in any order and each
 * value reads back as it was stored. Unset nullable fields stay null, while unset non-nullable
 * ones read as 0 or null.
 */
using System;

namespace DirectService.Server.Com.ROS.Model
{
	/// <summary>
	/// Model FxQuoteMx
	/// </summary>
	public sealed class FxQuoteMx
	{   
		/// <summary>
		/// Nullable here, unlike the non-nullable quoteid on FxQuote, so a line built without a
		/// quote id reads null rather than 0.
		/// </summary>
		private int? _quoteid;
		private int? _printid;
		private int? _fxmtrlid;
		/// <summary>
		/// sumprice and sumprice_1 are stored independently; nothing in this class computes one
		/// from the other or from qty, rebate or taxrate.
		/// </summary>
		private decimal? _sumprice;
		private decimal? _sumprice_1;
		private string _status;
		private string _woodcode;
		private string _pcode;
		private decimal? _rebate;
		/// <summary>
		/// qty and qty1 are separate nullable quantities with no conversion between them in this
		/// class.
		/// </summary>
		private decimal? _qty;
		private decimal? _qty1;
		private string _unit;
		private string _mxdscrp;
		private string _mxdscrp2;
		private decimal? _taxrate;
		/// <summary>
		/// Both dates are nullable, so a line can carry neither date, either one, or both.
		/// </summary>
		private DateTime? _perfinishdate;
		private DateTime? _requiredate;
		/// <summary>
		/// reBuyDays and buydays are two independent nullable decimals; setting one never touches
		/// the other.
		/// </summary>
		private decimal? _reBuyDays;
		private string _jgdscrp;
		private decimal? _buydays;

		/// <summary>
		/// This group is non-nullable: a line whose material fields were never set reads mtrlid as
		/// 0, not null.
		/// </summary>
		private int _mtrlid;
		private string _mtrlcode;
		private string _mtrlname;
		private string _mtrlmode;
		/// <summary>
		/// These three flag and type pairs are plain ints beside the status, woodcode and pcode
		/// strings; nothing here keeps a pair consistent with its string, and each defaults to 0.
		/// </summary>
		private int _statusflag;
		private int _statustype;
		private int _woodcodeflag;
		private int _woodcodetype;
		private int _pcodeflag;
		private int _pcodetype;

		/// <summary>
		/// Nullable, so "no earlier price" (null) stays distinct from a stored price of 0.
		/// </summary>
		private decimal? _latestQuotePrice;
		private decimal? _latestQuoteRebate;
		private decimal? _latestAcceptPrice;
		private decimal? _latestAcceptRebate;

		/// <summary>
		/// _quoteid
		/// </summary>
		public int? quoteid
		{
			// Same pattern as every property below: the setter writes the field and the getter
			// returns it, with no side effects.
			set{ _quoteid=value;}
			get{return this._quoteid;}
		}
		/// <summary>
		/// _printid
		/// </summary>
		public int? printid
		{
			set{ _printid=value;}
			get{return this._printid;}
		}
		/// <summary>
		/// _fxmtrlid
		/// </summary>
		public int? fxmtrlid
		{
			set{ _fxmtrlid=value;}
			get{return this._fxmtrlid;}
		}
		/// <summary>
		/// _sumprice
		/// </summary>
		public decimal? sumprice
		{
			set{ _sumprice=value;}
			get{return this._sumprice;}
		}
		/// <summary>
		/// _sumprice_1
		/// </summary>
		public decimal? sumprice_1
		{
			set{ _sumprice_1=value;}
			get{return this._sumprice_1;}
		}
		/// <summary>
		/// _status
		/// </summary>
		public string status
		{
			set{ _status=value;}
			get{return this._status;}
		}
		/// <summary>
		/// _woodcode
		/// </summary>
		public string woodcode
		{
			set{ _woodcode=value;}
			get{return this._woodcode;}
		}
		/// <summary>
		/// _pcode
		/// </summary>
		public string pcode
		{
			set{ _pcode=value;}
			get{return this._pcode;}
		}
		/// <summary>
		/// _rebate
		/// </summary>
		public decimal? rebate
		{
			set{ _rebate=value;}
			get{return this._rebate;}
		}
		/// <summary>
		/// _qty
		/// </summary>
		public decimal? qty
		{
			set{ _qty=value;}
			get{return this._qty;}
		}
		/// <summary>
		/// _qty1
		/// </summary>
		public decimal? qty1
		{
			set{ _qty1=value;}
			get{return this._qty1;}
		}
		/// <summary>
		/// _unit
		/// </summary>
		public string unit
		{
			set{ _unit=value;}
			get{return this._unit;}
		}
		/// <summary>
		/// _mxdscrp
		/// </summary>
		public string mxdscrp
		{
			set{ _mxdscrp=value;}
			get{return this._mxdscrp;}
		}
		/// <summary>
		/// _mxdscrp2
		/// </summary>
		public string mxdscrp2
		{
			set{ _mxdscrp2=value;}
			get{return this._mxdscrp2;}
		}
		/// <summary>
		/// _taxrate
		/// </summary>
		public decimal? taxrate
		{
			set{ _taxrate=value;}
			get{return this._taxrate;}
		}
		/// <summary>
		/// _perfinishdate
		/// </summary>
		public DateTime? perfinishdate
		{
			set{ _perfinishdate=value;}
			get{return this._perfinishdate;}
		}
		/// <summary>
		/// _requiredate
		/// </summary>
		public DateTime? requiredate
		{
			set{ _requiredate=value;}
			get{return this._requiredate;}
		}
		/// <summary>
		/// _reBuyDays
		/// </summary>
		public decimal? reBuyDays
		{
			set{ _reBuyDays=value;}
			get{return this._reBuyDays;}
		}
		/// <summary>
		/// _jgdscrp
		/// </summary>
		public string jgdscrp
		{
			set{ _jgdscrp=value;}
			get{return this._jgdscrp;}
		}
		/// <summary>
		/// _buydays
		/// </summary>
		public decimal? buydays
		{
			set{ _buydays=value;}
			get{return this._buydays;}
		}

		/// <summary>
		/// Unlike the properties above, the material properties carry no XML summary, but they
		/// behave the same way.
		/// </summary>
		public int mtrlid
		{
			set { _mtrlid = value; }
			get { return this._mtrlid; }
		}
		public string mtrlcode
		{
			set { _mtrlcode = value; }
			get { return this._mtrlcode; }
		}
		public string mtrlname
		{
			set { _mtrlname = value; }
			get { return this._mtrlname; }
		}
		public string mtrlmode
		{
			set { _mtrlmode = value; }
			get { return this._mtrlmode; }
		}
		public int statusflag
		{
			set { _statusflag = value; }
			get { return this._statusflag; }
		}
		public int statustype
		{
			set { _statustype = value; }
			get { return this._statustype; }
		}
		public int woodcodeflag
		{
			set { _woodcodeflag = value; }
			get { return this._woodcodeflag; }
		}
		public int woodcodetype
		{
			set { _woodcodetype = value; }
			get { return this._woodcodetype; }
		}
		public int pcodeflag
		{
			set { _pcodeflag = value; }
			get { return this._pcodeflag; }
		}
		public int pcodetype
		{
			set { _pcodetype = value; }
			get { return this._pcodetype; }
		}
		/// <summary>
		/// The latest prices and rebates are only carried on the line; no property here compares
		/// them with sumprice or rebate.
		/// </summary>
		public decimal? latestQuotePrice
		{
			set { _latestQuotePrice = value; }
			get { return this._latestQuotePrice; }
		}
		public decimal? latestQuoteRebate
		{
			set { _latestQuoteRebate = value; }
			get { return this._latestQuoteRebate; }
		}
		public decimal? latestAcceptPrice
		{
			set { _latestAcceptPrice = value; }
			get { return this._latestAcceptPrice; }
		}
		public decimal? latestAcceptRebate
		{
			set { _latestAcceptRebate = value; }
			get { return this._latestAcceptRebate; }
		}

		//表头
		private string _quotecode;
		/// <summary>
		/// These fields repeat part of FxQuote's header, such as quotecode, opemp and billtype, so
		/// each line can carry header values without a separate FxQuote object.
		/// </summary>
		private string _assign_emp;
		private string _opemp;
		private DateTime? _opdate;
		private string _modemp;
		private DateTime? _moddate;
		private string _auditemp;
		private DateTime? _auditdate;
		/// <summary>
		/// This field is a non-nullable int, while FxQuote.flag is int?, so a null header flag can
		/// only be stored here as some int value, 0 by default.
		/// </summary>
		private int _flag;
		private string _sendemp;
		private DateTime? _senddate;
		private string _fiebrelcode;
		private int _billtype;
		public string quotecode
		{
			set { _quotecode = value; }
			get { return this._quotecode; }
		}
		public string assign_emp
		{
			set { _assign_emp = value; }
			get { return this._assign_emp; }
		}
		public string opemp
		{
			set { _opemp = value; }
			get { return this._opemp; }
		}
		public DateTime? opdate
		{
			set { _opdate = value; }
			get { return this._opdate; }
		}
		public string modemp
		{
			set { _modemp = value; }
			get { return this._modemp; }
		}
		public DateTime? moddate
		{
			set { _moddate = value; }
			get { return this._moddate; }
		}
		public string auditemp
		{
			set { _auditemp = value; }
			get { return this._auditemp; }
		}
		public DateTime? auditdate
		{
			set { _auditdate = value; }
			get { return this._auditdate; }
		}
		/// <summary>
		/// Returns 0 when it was never set, and that cannot be told apart from an explicit 0.
		/// </summary>
		public int flag
		{
			set { _flag = value; }
			get { return this._flag; }
		}
		public string sendemp
		{
			set { _sendemp = value; }
			get { return this._sendemp; }
		}
		public DateTime? senddate
		{
			set { _senddate = value; }
			get { return this._senddate; }
		}
		public string fiebrelcode
		{
			set { _fiebrelcode = value; }
			get { return this._fiebrelcode; }
		}
		/// <summary>
		/// billtype is a non-nullable int both here and on FxQuote, so its value copies across
		/// without conversion.
		/// </summary>
		public int billtype
		{
			set { _billtype = value; }
			get { return this._billtype; }
		}
	}
}
