/*
 * Two mutable data holders describe a task document: TaskInfo carries the header values (contact
 * strings, dates, amounts, flags and a log), and TaskMx carries one detail row, with TaskInfo.mxes
 * holding the rows as a list. Every property just reads or writes its backing field or an
 * auto-property, with no validation, defaulting or cross-field checks. Any rule about values
 * therefore rests with whoever fills the objects. Nothing links a row back to its header except
 * the taskid value the caller assigns to each row.
 */
using System;
using System.Collections.Generic;

namespace DirectService.Server.Com.Models
{
	/// <summary>
	/// 实体类。
	/// </summary>
	public sealed class TaskInfo  
	{
		/// <summary>
		/// The header key is nullable, so a TaskInfo that has not been given a key reports null
		/// rather than 0.
		/// </summary>
		private int? _taskid; 
		private string _tid; 
		private string _cus_rep; 
		private string _cus_tele; 
		private string _cus_address; 
		private string _freight; 
		private string _freight_tele; 
		/// <summary>
		/// temp1 to temp6 are plain strings even where their property comments describe amounts or
		/// counts, so any sum or comparison must parse them first; null and empty strings are
		/// stored and returned unchanged.
		/// </summary>
		private string _temp1; 
		private string _temp2; 
		private string _temp3; 
		private string _temp4; 
		private string _temp5; 
		private string _temp6; 
		private DateTime? _taskdate; 
		private string _opemp; 
		/// <summary>
		/// opdate is a string, unlike the DateTime? taskdate and requiredate, so no date format is
		/// checked when it is set.
		/// </summary>
		private string _opdate; 
		private int? _status; 
		private decimal? _totalamt; 
		private string _mxinfo; 
		private decimal? _addCost; 
		/// <summary>
		/// mxes starts as null, not as an empty list, so code that loops over the rows must check
		/// for null first.
		/// </summary>
		private List<TaskMx> _mxes; 
		private DateTime? _requiredate; 
		private string _taskcode; 
		private int? _erpstatus; 
		/// <summary>
		/// billtype and readFlag are non-nullable ints, so a new instance reports 0 for both; per
		/// the property comments that means unread for readFlag, but 0 matches neither listed
		/// billtype value (20 or 21).
		/// </summary>
		private int _billtype; 
		private int _readFlag; 
		private string _opLog; 
		/// <summary>
		/// logOpdate is a non-nullable DateTime, so an unset value reads as DateTime.MinValue
		/// instead of null.
		/// </summary>
		private DateTime _logOpdate;
		/// <summary>
		/// 主键
		/// </summary>
		public int? taskid
		{
		    get {  return this._taskid; }
		    set { this._taskid = value; }
		}

		public string tid
		{
		    get {  return this._tid; }
		    set { this._tid = value; }
		}

		public string cus_rep
		{
		    get {  return this._cus_rep; }
		    set { this._cus_rep = value; }
		}

		public string cus_tele
		{
		    get {  return this._cus_tele; }
		    set { this._cus_tele = value; }
		}

		public string cus_address
		{
		    get {  return this._cus_address; }
		    set { this._cus_address = value; }
		}

		public string freight
		{
		    get {  return this._freight; }
		    set { this._freight = value; }
		}

		public string freight_tele
		{
		    get {  return this._freight_tele; }
		    set { this._freight_tele = value; }
		}

		/// <summary>
		/// 实际装卸车金额
		/// </summary>
		public string temp1
		{
		    get {  return this._temp1; }
		    set { this._temp1 = value; }
		}

		/// <summary>
		/// 预计装车金额
		/// </summary>
		public string temp2
		{
		    get {  return this._temp2; }
		    set { this._temp2 = value; }
		}

		/// <summary>
		/// 客户对账构件数量
		/// </summary>
		public string temp3
		{
		    get {  return this._temp3; }
		    set { this._temp3 = value; }
		}

		/// <summary>
		/// 客户对账金额
		/// </summary>
		public string temp4
		{
		    get {  return this._temp4; }
		    set { this._temp4 = value; }
		}

		/// <summary>
		/// 图纸确认
		/// </summary>
		public string temp5
		{
		    get {  return this._temp5; }
		    set { this._temp5 = value; }
		}

		/// <summary>
		/// 收货签认
		/// </summary>
		public string temp6
		{
		    get {  return this._temp6; }
		    set { this._temp6 = value; }
		}

		/// <summary>
		/// 单据日期
		/// </summary>
		public DateTime? taskdate
		{
		    get {  return this._taskdate; }
		    set { this._taskdate = value; }
		}

		/// <summary>
		/// 操作人
		/// </summary>
		public string opemp
		{
		    get {  return this._opemp; }
		    set { this._opemp = value; }
		}

		/// <summary>
		/// 操作时间
		/// </summary>
		public string opdate
		{
		    get {  return this._opdate; }
		    set { this._opdate = value; }
		}

		/// <summary>
		/// 状态(表格无效的——>该明细体为已签字状态)
		/// </summary>
		public int? status
		{
		    get {  return this._status; }
		    set { this._status = value; }
		}

		/// <summary>
		/// 单据总金额
		/// </summary>
		public decimal?  totalamt
		{
		    get {  return this._totalamt; }
		    set { this._totalamt = value; }
		}

		/// <summary>
		/// 备注
		/// </summary>
		public string mxinfo
		{
		    get {  return this._mxinfo; }
		    set { this._mxinfo = value; }
		}

		/// <summary>
		/// 附加
		/// </summary>
		public decimal?  addCost
		{
		    get {  return this._addCost; }
		    set { this._addCost = value; }
		}

		/// <summary>
		/// 明细集合
		/// </summary>
		public List<TaskMx> mxes
		{
		    get {  return this._mxes; }
		    set { this._mxes = value; }
		}
		/// <summary>
		/// 客户要求日期
		/// </summary>
		public DateTime? requiredate
		{
			get {  return this._requiredate; }
			set { this._requiredate = value; }
		}
		/// <summary>
		/// 单据编码
		/// </summary>
		public string taskcode
		{
			get {  return this._taskcode; }
			set { this._taskcode = value; }
		}

		public int? erpstatus
		{
		    get {  return this._erpstatus; }
		    set { this._erpstatus = value; }
		}

		/// <summary>
		/// 20:储运装车单,21:装车单
		/// </summary>
		public int billtype
		{
		    get {  return this._billtype; }
		    set { this._billtype = value; }
		}

		/// <summary>
		/// 0:未读,1:已读
		/// </summary>
		public int readFlag
		{
		    get {  return this._readFlag; }
		    set { this._readFlag = value; }
		}

		/// <summary>
		/// 特殊操作记录
		/// </summary>
		public string opLog
		{
		    get {  return this._opLog; }
		    set { this._opLog = value; }
		}

		/// <summary>
		/// 操作时间
		/// </summary>
		public DateTime logOpdate
		{
		    get {  return this._logOpdate; }
		    set { this._logOpdate = value; }
		}

	}
	/// <summary>
	/// 实体类。
	/// </summary>
	public sealed class TaskMx 
	{
		/// <summary>
		/// The row's taskid is a non-nullable int while TaskInfo.taskid is int?, so a row for a
		/// header whose key is still null needs its own explicit value; nothing here copies the key
		/// across.
		/// </summary>
		private int _taskid; 
		private int _printid; 
		private MtrlItem _mtrlitem; 
		private string _status; 
		private string _woodcode; 
		private string _pcode; 
		/// <summary>
		/// price, qty and cus_receiveqty are non-nullable decimals that default to 0, so an unset
		/// value cannot be told apart from a real zero; no line total is computed here.
		/// </summary>
		private decimal _price; 
		private decimal _qty; 
		private string _dscrp; 
		private decimal _cus_receiveqty;
		/// <summary>
		/// 单据ID
		/// </summary>
		public int taskid
		{
		    get {  return this._taskid; }
		    set { this._taskid = value; }
		}

		/// <summary>
		/// 行ID
		/// </summary>
		public int printid
		{
		    get {  return this._printid; }
		    set { this._printid = value; }
		}

		/// <summary>
		/// 对应物料的Model类，物料Id
		/// </summary>
		public MtrlItem mtrlitem
		{
		    get {  return this._mtrlitem; }
		    set { this._mtrlitem = value; }
		}

		/// <summary>
		/// Row status is a string while TaskInfo.status is int?; these classes never convert one
		/// into the other.
		/// </summary>
		public string status
		{
		    get {  return this._status; }
		    set { this._status = value; }
		}

		public string woodcode
		{
		    get {  return this._woodcode; }
		    set { this._woodcode = value; }
		}

		/// <summary>
		/// 图纸编号
		/// </summary>
		public string pcode
		{
		    get {  return this._pcode; }
		    set { this._pcode = value; }
		}

		/// <summary>
		/// 单价
		/// </summary>
		public decimal price
		{
		    get {  return this._price; }
		    set { this._price = value; }
		}

		/// <summary>
		/// 数量
		/// </summary>
		public decimal qty
		{
		    get {  return this._qty; }
		    set { this._qty = value; }
		}

		/// <summary>
		/// 摘要
		/// </summary>
		public string dscrp
		{
		    get {  return this._dscrp; }
		    set { this._dscrp = value; }
		}
		/// <summary>
		/// 客户确认收货数量
		/// </summary>
		public decimal cus_receiveqty
		{
			get {  return this._cus_receiveqty; }
			set { this._cus_receiveqty = value; }
		}

        /// <summary>
        /// 已出构件数量
        /// </summary>
        public decimal outQty { get; set; }

        /// <summary>
        /// 停供数量
        /// </summary>
        public decimal stopQty { get; set; }
        /// <summary>
        /// The stop fields are independent auto-properties: setting stopQty does not fill stopDate,
        /// stopEmp or stopReason, and no check relates stopQty or outQty to qty.
        /// </summary>
        public DateTime? stopDate { get; set; }
        public string stopEmp { get; set; }
        public string stopReason { get; set; }

		/// <summary>
		/// 要求日期
		/// </summary>
		public DateTime? requiredate { get; set; }

	}
}
