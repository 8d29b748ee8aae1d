using System;

namespace DirectService.Server.Com.ROS.Model
{
	/// <summary>
	/// Model FxOutwareLog
	/// </summary>
	public sealed class FxOutwareLog
	{   
		/// <summary>
		/// Every field starts at its type default until set: ints and decimals at 0, strings at
		/// null, and outwaredate at DateTime.MinValue.
		/// </summary>
		private int _logid;
		private int _taskid;
		private int _printid;
		private string _mxcode;
		/// <summary>
		/// qty and acceptQty are separate values, so the accepted amount can differ from the amount
		/// sent out. Both read 0 until set.
		/// </summary>
		private decimal _qty;
		private int _userid;
		private string _username;
		/// <summary>
		/// outwaredate is not nullable, so an unset record reads DateTime.MinValue rather than
		/// null.
		/// </summary>
		private DateTime _outwaredate;
		private string _outwarecode;
		private decimal _acceptQty;
		/// <summary>
		/// logStatus is a plain int with no range check, so any value is stored as given.
		/// </summary>
		private int _logStatus;
		private string _acceptUserName;
		/// <summary>
		/// acceptdate is nullable, unlike outwaredate, so null can mean no accept date has been
		/// recorded.
		/// </summary>
		private DateTime? _acceptdate;
		private string _inwarecode_erp;

		/// <summary>
		/// _logid
		/// </summary>
		public int logid
		{
			set{ _logid=value;}
			get{return this._logid;}
		}
		/// <summary>
		/// _taskid
		/// </summary>
		public int taskid
		{
			set{ _taskid=value;}
			get{return this._taskid;}
		}
		/// <summary>
		/// _printid
		/// </summary>
		public int printid
		{
			set{ _printid=value;}
			get{return this._printid;}
		}
		/// <summary>
		/// _mxcode
		/// </summary>
		public string mxcode
		{
			set{ _mxcode=value;}
			get{return this._mxcode;}
		}
		/// <summary>
		/// _qty
		/// </summary>
		public decimal qty
		{
			set{ _qty=value;}
			get{return this._qty;}
		}
		/// <summary>
		/// _userid
		/// </summary>
		public int userid
		{
			set{ _userid=value;}
			get{return this._userid;}
		}
		/// <summary>
		/// _username
		/// </summary>
		public string username
		{
			set{ _username=value;}
			get{return this._username;}
		}
		/// <summary>
		/// _outwaredate
		/// </summary>
		public DateTime outwaredate
		{
			set{ _outwaredate=value;}
			get{return this._outwaredate;}
		}
		/// <summary>
		/// _outwarecode
		/// </summary>
		public string outwarecode
		{
			set{ _outwarecode=value;}
			get{return this._outwarecode;}
		}
		/// <summary>
		/// _acceptQty
		/// </summary>
		public decimal acceptQty
		{
			set{ _acceptQty=value;}
			get{return this._acceptQty;}
		}
		/// <summary>
		/// _logStatus
		/// </summary>
		public int logStatus
		{
			set{ _logStatus=value;}
			get{return this._logStatus;}
		}
		/// <summary>
		/// _acceptUserName
		/// </summary>
		public string acceptUserName
		{
			set{ _acceptUserName=value;}
			get{return this._acceptUserName;}
		}
		/// <summary>
		/// _acceptdate
		/// </summary>
		public DateTime? acceptdate
		{
			set{ _acceptdate=value;}
			get{return this._acceptdate;}
		}
		/// <summary>
		/// _inwarecode_erp
		/// </summary>
		public string inwarecode_erp
		{
			set{ _inwarecode_erp=value;}
			get{return this._inwarecode_erp;}
		}
	}
}
