using System;

namespace DirectService.Server.Com.ROS.Model
{
	/// <summary>
	/// Model FxQuote
	/// </summary>
	public sealed class FxQuote
	{   
		/// <summary>
		/// Only quoteid and billtype are non-nullable ints, so they read 0 when unset. The company
		/// ids and flag use int? and can be null.
		/// </summary>
		private int _quoteid;
		private string _quotecode;
		/// <summary>
		/// sptcomid and cuscomid are nullable, so code that reads them must handle a missing value.
		/// </summary>
		private int? _sptcomid;
		private int? _cuscomid;
		private string _assign_emp;
		private string _relcode;
		private string _dscrp;
		private string _opemp;
		/// <summary>
		/// Each date here is DateTime?, so null can mean that step has not happened yet. Each date
		/// has its own string field next to it: opemp, modemp, auditemp and sendemp.
		/// </summary>
		private DateTime? _opdate;
		private string _modemp;
		private DateTime? _moddate;
		private string _auditemp;
		private DateTime? _auditdate;
		/// <summary>
		/// flag is int? here but a plain int in FxQuoteMx. Copying a null flag into FxQuoteMx needs
		/// an explicit default.
		/// </summary>
		private int? _flag;
		private string _moneyname;
		private string _sendemp;
		private DateTime? _senddate;
		private string _fiebrelcode;
		private string _cussccode;
		/// <summary>
		/// billtype is not nullable and reads 0 when unset.
		/// </summary>
		private int _billtype;
		private DateTime? _requiredate;
		/// <summary>
		/// simplename and comname are plain strings, set by the caller like every other field.
		/// </summary>
		private string _simplename;
		private string _comname;

		/// <summary>
		/// _quoteid
		/// </summary>
		public int quoteid
		{
			set{ _quoteid=value;}
			get{return this._quoteid;}
		}
		/// <summary>
		/// _quotecode
		/// </summary>
		public string quotecode
		{
			set{ _quotecode=value;}
			get{return this._quotecode;}
		}
		/// <summary>
		/// _sptcomid
		/// </summary>
		public int? sptcomid
		{
			set{ _sptcomid=value;}
			get{return this._sptcomid;}
		}
		/// <summary>
		/// _cuscomid
		/// </summary>
		public int? cuscomid
		{
			set{ _cuscomid=value;}
			get{return this._cuscomid;}
		}
		/// <summary>
		/// _assign_emp
		/// </summary>
		public string assign_emp
		{
			set{ _assign_emp=value;}
			get{return this._assign_emp;}
		}
		/// <summary>
		/// _relcode
		/// </summary>
		public string relcode
		{
			set{ _relcode=value;}
			get{return this._relcode;}
		}
		/// <summary>
		/// _dscrp
		/// </summary>
		public string dscrp
		{
			set{ _dscrp=value;}
			get{return this._dscrp;}
		}
		/// <summary>
		/// _opemp
		/// </summary>
		public string opemp
		{
			set{ _opemp=value;}
			get{return this._opemp;}
		}
		/// <summary>
		/// _opdate
		/// </summary>
		public DateTime? opdate
		{
			set{ _opdate=value;}
			get{return this._opdate;}
		}
		/// <summary>
		/// _modemp
		/// </summary>
		public string modemp
		{
			set{ _modemp=value;}
			get{return this._modemp;}
		}
		/// <summary>
		/// _moddate
		/// </summary>
		public DateTime? moddate
		{
			set{ _moddate=value;}
			get{return this._moddate;}
		}
		/// <summary>
		/// _auditemp
		/// </summary>
		public string auditemp
		{
			set{ _auditemp=value;}
			get{return this._auditemp;}
		}
		/// <summary>
		/// _auditdate
		/// </summary>
		public DateTime? auditdate
		{
			set{ _auditdate=value;}
			get{return this._auditdate;}
		}
		/// <summary>
		/// _flag
		/// </summary>
		public int? flag
		{
			set{ _flag=value;}
			get{return this._flag;}
		}
		/// <summary>
		/// _moneyname
		/// </summary>
		public string moneyname
		{
			set{ _moneyname=value;}
			get{return this._moneyname;}
		}
		/// <summary>
		/// _sendemp
		/// </summary>
		public string sendemp
		{
			set{ _sendemp=value;}
			get{return this._sendemp;}
		}
		/// <summary>
		/// _senddate
		/// </summary>
		public DateTime? senddate
		{
			set{ _senddate=value;}
			get{return this._senddate;}
		}
		/// <summary>
		/// _fiebrelcode
		/// </summary>
		public string fiebrelcode
		{
			set{ _fiebrelcode=value;}
			get{return this._fiebrelcode;}
		}
		/// <summary>
		/// _cussccode
		/// </summary>
		public string cussccode
		{
			set{ _cussccode=value;}
			get{return this._cussccode;}
		}
		/// <summary>
		/// _billtype
		/// </summary>
		public int billtype
		{
			set{ _billtype=value;}
			get{return this._billtype;}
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
		/// _simplename
		/// </summary>
		public string simplename
		{
			set{ _simplename=value;}
			get{return this._simplename;}
		}
		/// <summary>
		/// _comname
		/// </summary>
		public string comname
		{
			set{ _comname=value;}
			get{return this._comname;}
		}
	}
}
