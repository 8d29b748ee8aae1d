using System;
using System.Web;

namespace DirectService.Server.Com.ROS.Model
{
	/// <summary>
	/// FIEBOUTWAREMX Model
	/// 创建时间:2016-05-06
	/// </summary>
	public sealed class FiebOutwaremx
	{
		#region 定义字段变量
		/// <summary>
		/// Line records carry fiebrelcode as a string only; no reference to a header object is held
		/// or checked.
		/// </summary>
		private String _fiebrelcode;
		private String _mxcode;
		private String _mtrlcode;
		private String _mtrlname;
		private String _mtrlmode;
		/// <summary>
		/// The four quantities are stored side by side with no relation enforced, so accepted_qty
		/// may exceed qty without complaint.
		/// </summary>
		private decimal? _qty;
		private decimal? _acceptQty;
		private decimal? _acceptedQty;
		private decimal? _taskQty;
		private String _unit;
		/// <summary>
		/// Price, rebate and tax rate are raw values; no total is derived from them in this record.
		/// </summary>
		private decimal? _enprice;
		private decimal? _rebate;
		private decimal? _taxrate;
		private decimal? _netWeight;
		private decimal? _grossWeight;
		private decimal? _cubage;
		/// <summary>
		/// fxmtrlid, taskid and printid are nullable, so a line can exist without them.
		/// </summary>
		private int? _fxmtrlid;
		private int? _taskid;
		private int? _printid;
		/// <summary>
		/// logid is the one non-nullable id in this record, so an unset line reads as 0 rather than
		/// null.
		/// </summary>
		private int _logid;
		/// <summary>
		/// consignedqty is kept apart from qty and task_qty and is never computed from them.
		/// </summary>
		private decimal? _consignedqty;
		#endregion
		/// <summary>
		/// fiebrelcode
		/// </summary>
		public String fiebrelcode
		{
			get { return _fiebrelcode; }
			set { _fiebrelcode = value; }
		}
		/// <summary>
		/// mxcode
		/// </summary>
		public String mxcode
		{
			get { return _mxcode; }
			set { _mxcode = value; }
		}
		/// <summary>
		/// mtrlcode
		/// </summary>
		public String mtrlcode
		{
			get { return _mtrlcode; }
			set { _mtrlcode = value; }
		}
		/// <summary>
		/// mtrlname
		/// </summary>
		public String mtrlname
		{
			get { return _mtrlname; }
			set { _mtrlname = value; }
		}
		/// <summary>
		/// mtrlmode
		/// </summary>
		public String mtrlmode
		{
			get { return _mtrlmode; }
			set { _mtrlmode = value; }
		}
		/// <summary>
		/// qty
		/// </summary>
		public decimal? qty
		{
			get { return _qty; }
			set { _qty = value; }
		}
		/// <summary>
		/// accept_qty
		/// </summary>
		public decimal? accept_qty
		{
			get { return _acceptQty; }
			set { _acceptQty = value; }
		}
		/// <summary>
		/// accepted_qty
		/// </summary>
		public decimal? accepted_qty
		{
			get { return _acceptedQty; }
			set { _acceptedQty = value; }
		}
		/// <summary>
		/// task_qty
		/// </summary>
		public decimal? task_qty
		{
			get { return _taskQty; }
			set { _taskQty = value; }
		}
		/// <summary>
		/// unit
		/// </summary>
		public String unit
		{
			get { return _unit; }
			set { _unit = value; }
		}
		/// <summary>
		/// enprice
		/// </summary>
		public decimal? enprice
		{
			get { return _enprice; }
			set { _enprice = value; }
		}
		/// <summary>
		/// rebate
		/// </summary>
		public decimal? rebate
		{
			get { return _rebate; }
			set { _rebate = value; }
		}
		/// <summary>
		/// taxrate
		/// </summary>
		public decimal? taxrate
		{
			get { return _taxrate; }
			set { _taxrate = value; }
		}
		/// <summary>
		/// net_weight
		/// </summary>
		public decimal? net_weight
		{
			get { return _netWeight; }
			set { _netWeight = value; }
		}
		/// <summary>
		/// gross_weight
		/// </summary>
		public decimal? gross_weight
		{
			get { return _grossWeight; }
			set { _grossWeight = value; }
		}
		/// <summary>
		/// cubage
		/// </summary>
		public decimal? cubage
		{
			get { return _cubage; }
			set { _cubage = value; }
		}
		/// <summary>
		/// fxmtrlid
		/// </summary>
		public int? fxmtrlid
		{
			get { return _fxmtrlid; }
			set { _fxmtrlid = value; }
		}
		/// <summary>
		/// taskid
		/// </summary>
		public int? taskid
		{
			get { return _taskid; }
			set { _taskid = value; }
		}
		/// <summary>
		/// printid
		/// </summary>
		public int? printid
		{
			get { return _printid; }
			set { _printid = value; }
		}
		/// <summary>
		/// logid
		/// </summary>
		public int logid
		{
			get { return _logid; }
			set { _logid = value; }
		}
		/// <summary>
		/// consignedqty
		/// </summary>
		public decimal? consignedqty
		{
			get { return _consignedqty; }
			set { _consignedqty = value; }
		}
	}
}
