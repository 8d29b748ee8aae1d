using System;
using System.Web;

namespace DirectService.Server.Com.ROS.Model
{
	/// <summary>
	/// 物料交期 Model
	/// 创建时间:2016-05-06
	/// </summary>
	public sealed class FiebBuyTaskRqdate
	{
		#region 定义字段变量
		/// <summary>
		/// serialnum is a non-nullable Guid, so an unset record still carries a value rather than
		/// null; serialnumstr below is a separate string that nothing here keeps in step with it.
		/// </summary>
		private Guid _serialnum;
		private int? _scid;
		private int? _taskid;
		private String _taskcode;
		private int? _printid;
		/// <summary>
		/// mtrlid and mtrlcode are stored independently, and setting one never updates the other,
		/// so callers must keep them consistent.
		/// </summary>
		private int? _mtrlid;
		private String _mtrlcode;
		private String _mtrlname;
		private String _mtrlmode;
		private String _status;
		private String _woodcode;
		private String _pcode;
		/// <summary>
		/// Order quantity and delivered quantity are both nullable, so null (not given) stays
		/// distinct from zero; no check keeps qty_consigned at or below qty.
		/// </summary>
		private decimal? _qty;
		private decimal? _qtyConsigned;
		private String _unit;
		private String _mxdscrp;
		private String _plancode;
		/// <summary>
		/// The original date, the date the customer asks for and the date the factory promises are
		/// three independent nullable values; no ordering between them is enforced.
		/// </summary>
		private DateTime? _rqdateOri;
		private DateTime? _rqdateExpect;
		private DateTime? _rqdateRe;
		/// <summary>
		/// The response flag and its reason are set separately, so a flag can be present with a
		/// null reason, or the reverse.
		/// </summary>
		private int? _dealflag;
		private String _reason;
		private String _sptmtrlname;
		private String _sptmtrlcode;
		private String _sptmtrlmode;
		/// <summary>
		/// The customer-confirmation flag and reason_re pair up the same way as dealflag and
		/// reason, and nothing ties them together.
		/// </summary>
		private int? _reflag;
		private String _reasonRe;
		private String _tid;
		/// <summary>
		/// mytaskid and myprintid are kept apart from taskid and printid; no setter copies one pair
		/// into the other.
		/// </summary>
		private int? _mytaskid;
		private int? _myprintid;
		private String _addUser;
		private DateTime? _addTime;
		private String _summary;
		private String _postscript;
		private String _remark;
		private int? _ifmatch;
		/// <summary>
		/// Holds its own value; reading it does not format serialnum.
		/// </summary>
		private String _serialnumstr;
		#endregion
		/// <summary>
		/// serialnum
		/// </summary>
		public Guid serialnum
		{
			// Like every accessor in this class, it stores and returns the value unchanged, with
			// no validation, trimming or defaulting.
			get { return _serialnum; }
			set { _serialnum = value; }
		}
		/// <summary>
		/// scid
		/// </summary>
		public int? scid
		{
			get { return _scid; }
			set { _scid = value; }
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
		/// taskcode
		/// </summary>
		public String taskcode
		{
			get { return _taskcode; }
			set { _taskcode = value; }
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
		/// mtrlid
		/// </summary>
		public int? mtrlid
		{
			get { return _mtrlid; }
			set { _mtrlid = value; }
		}
		/// <summary>
		/// 物料编号
		/// </summary>
		public String mtrlcode
		{
			get { return _mtrlcode; }
			set { _mtrlcode = value; }
		}
		/// <summary>
		/// 名称
		/// </summary>
		public String mtrlname
		{
			get { return _mtrlname; }
			set { _mtrlname = value; }
		}
		/// <summary>
		/// 规格
		/// </summary>
		public String mtrlmode
		{
			get { return _mtrlmode; }
			set { _mtrlmode = value; }
		}
		/// <summary>
		/// 状态
		/// </summary>
		public String status
		{
			get { return _status; }
			set { _status = value; }
		}
		/// <summary>
		/// woodcode
		/// </summary>
		public String woodcode
		{
			get { return _woodcode; }
			set { _woodcode = value; }
		}
		/// <summary>
		/// pcode
		/// </summary>
		public String pcode
		{
			get { return _pcode; }
			set { _pcode = value; }
		}
		/// <summary>
		/// 订单数量
		/// </summary>
		public decimal? qty
		{
			get { return _qty; }
			set { _qty = value; }
		}
		/// <summary>
		/// 交货数量
		/// </summary>
		public decimal? qty_consigned
		{
			// The public name qty_consigned differs from the backing field _qtyConsigned; anything
			// that matches by name sees the property name.
			get { return _qtyConsigned; }
			set { _qtyConsigned = value; }
		}
		/// <summary>
		/// 单位
		/// </summary>
		public String unit
		{
			get { return _unit; }
			set { _unit = value; }
		}
		/// <summary>
		/// 描述
		/// </summary>
		public String mxdscrp
		{
			get { return _mxdscrp; }
			set { _mxdscrp = value; }
		}
		/// <summary>
		/// 计划单号
		/// </summary>
		public String plancode
		{
			get { return _plancode; }
			set { _plancode = value; }
		}
		/// <summary>
		/// 物料原交期
		/// </summary>
		public DateTime? rqdate_ori
		{
			get { return _rqdateOri; }
			set { _rqdateOri = value; }
		}
		/// <summary>
		/// 客户要求货期
		/// </summary>
		public DateTime? rqdate_expect
		{
			get { return _rqdateExpect; }
			set { _rqdateExpect = value; }
		}
		/// <summary>
		/// 工厂承诺交货期
		/// </summary>
		public DateTime? rqdate_re
		{
			get { return _rqdateRe; }
			set { _rqdateRe = value; }
		}
		/// <summary>
		/// 响应标志
		/// </summary>
		public int? dealflag
		{
			get { return _dealflag; }
			set { _dealflag = value; }
		}
		/// <summary>
		/// 响应理由
		/// </summary>
		public String reason
		{
			get { return _reason; }
			set { _reason = value; }
		}
		/// <summary>
		/// sptmtrlname
		/// </summary>
		public String sptmtrlname
		{
			get { return _sptmtrlname; }
			set { _sptmtrlname = value; }
		}
		/// <summary>
		/// sptmtrlcode
		/// </summary>
		public String sptmtrlcode
		{
			get { return _sptmtrlcode; }
			set { _sptmtrlcode = value; }
		}
		/// <summary>
		/// sptmtrlmode
		/// </summary>
		public String sptmtrlmode
		{
			get { return _sptmtrlmode; }
			set { _sptmtrlmode = value; }
		}
		/// <summary>
		/// 客户确认标志
		/// </summary>
		public int? reflag
		{
			get { return _reflag; }
			set { _reflag = value; }
		}
		/// <summary>
		/// 客户确认理由
		/// </summary>
		public String reason_re
		{
			get { return _reasonRe; }
			set { _reasonRe = value; }
		}
		/// <summary>
		/// tid
		/// </summary>
		public String tid
		{
			get { return _tid; }
			set { _tid = value; }
		}
		/// <summary>
		/// mytaskid
		/// </summary>
		public int? mytaskid
		{
			get { return _mytaskid; }
			set { _mytaskid = value; }
		}
		/// <summary>
		/// myprintid
		/// </summary>
		public int? myprintid
		{
			get { return _myprintid; }
			set { _myprintid = value; }
		}
		/// <summary>
		/// AddUser
		/// </summary>
		public String AddUser
		{
			get { return _addUser; }
			set { _addUser = value; }
		}
		/// <summary>
		/// AddTime
		/// </summary>
		public DateTime? AddTime
		{
			get { return _addTime; }
			set { _addTime = value; }
		}
		/// <summary>
		/// Summary
		/// </summary>
		public String Summary
		{
			get { return _summary; }
			set { _summary = value; }
		}
		/// <summary>
		/// Postscript
		/// </summary>
		public String Postscript
		{
			get { return _postscript; }
			set { _postscript = value; }
		}
		/// <summary>
		/// Remark
		/// </summary>
		public String Remark
		{
			get { return _remark; }
			set { _remark = value; }
		}
		/// <summary>
		/// ifmatch
		/// </summary>
		public int? ifmatch
		{
			get { return _ifmatch; }
			set { _ifmatch = value; }
		}
		
		/// <summary>
		/// serialnumstr
		/// </summary>
		public String serialnumstr
		{
			get { return _serialnumstr; }
			set { _serialnumstr = value; }
		}
	}
}
