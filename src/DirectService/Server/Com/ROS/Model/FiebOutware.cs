using System;
using System.Web;

namespace DirectService.Server.Com.ROS.Model
{
	/// <summary>
	/// FIEBOUTWARE Model
	/// 创建时间:2016-05-06
	/// </summary>
	public sealed class FiebOutware
	{
		#region 定义字段变量
		/// <summary>
		/// outwarecode is a plain nullable string; uniqueness is not enforced here.
		/// </summary>
		private String _outwarecode;
		private int? _flagBill;
		private String _part;
		private String _sptname;
		private String _relAddress;
		private String _relstr1;
		private String _relstr2;
		/// <summary>
		/// damt and otheramt are non-nullable decimals, so an unset amount reads as 0 and "no
		/// amount" cannot be told apart from zero, unlike the nullable dates below.
		/// </summary>
		private decimal _damt;
		private decimal _otheramt;
		/// <summary>
		/// outdate and viewdate are independent nullable dates with no ordering check.
		/// </summary>
		private DateTime? _outdate;
		private DateTime? _viewdate;
		private String _outrep;
		private String _upname;
		private String _dscrp;
		private String _opemp;
		/// <summary>
		/// Each operator, auditor and confirmer name is paired with a time, but the two halves are
		/// set separately and either may be null alone.
		/// </summary>
		private DateTime? _opdate;
		private String _auditingrep;
		private DateTime? _auditingdate;
		private String _confirmuser;
		private DateTime? _confirmtime;
		#endregion
		/// <summary>
		/// outwarecode
		/// </summary>
		public String outwarecode
		{
			get { return _outwarecode; }
			set { _outwarecode = value; }
		}
		/// <summary>
		/// flag_bill
		/// </summary>
		public int? flag_bill
		{
			// flag_bill is nullable, so null means not set and differs from any numeric flag
			// value.
			get { return _flagBill; }
			set { _flagBill = value; }
		}
		/// <summary>
		/// part
		/// </summary>
		public String part
		{
			get { return _part; }
			set { _part = value; }
		}
		/// <summary>
		/// sptname
		/// </summary>
		public String sptname
		{
			get { return _sptname; }
			set { _sptname = value; }
		}
		/// <summary>
		/// rel_address
		/// </summary>
		public String rel_address
		{
			get { return _relAddress; }
			set { _relAddress = value; }
		}
		/// <summary>
		/// relstr_1
		/// </summary>
		public String relstr_1
		{
			get { return _relstr1; }
			set { _relstr1 = value; }
		}
		/// <summary>
		/// relstr_2
		/// </summary>
		public String relstr_2
		{
			get { return _relstr2; }
			set { _relstr2 = value; }
		}
		/// <summary>
		/// damt
		/// </summary>
		public decimal damt
		{
			get { return _damt; }
			set { _damt = value; }
		}
		/// <summary>
		/// otheramt
		/// </summary>
		public decimal otheramt
		{
			get { return _otheramt; }
			set { _otheramt = value; }
		}
		/// <summary>
		/// outdate
		/// </summary>
		public DateTime? outdate
		{
			get { return _outdate; }
			set { _outdate = value; }
		}
		/// <summary>
		/// viewdate
		/// </summary>
		public DateTime? viewdate
		{
			get { return _viewdate; }
			set { _viewdate = value; }
		}
		/// <summary>
		/// outrep
		/// </summary>
		public String outrep
		{
			get { return _outrep; }
			set { _outrep = value; }
		}
		/// <summary>
		/// upname
		/// </summary>
		public String upname
		{
			get { return _upname; }
			set { _upname = value; }
		}
		/// <summary>
		/// dscrp
		/// </summary>
		public String dscrp
		{
			get { return _dscrp; }
			set { _dscrp = value; }
		}
		/// <summary>
		/// opemp
		/// </summary>
		public String opemp
		{
			get { return _opemp; }
			set { _opemp = value; }
		}
		/// <summary>
		/// opdate
		/// </summary>
		public DateTime? opdate
		{
			get { return _opdate; }
			set { _opdate = value; }
		}
		/// <summary>
		/// auditingrep
		/// </summary>
		public String auditingrep
		{
			get { return _auditingrep; }
			set { _auditingrep = value; }
		}
		/// <summary>
		/// auditingdate
		/// </summary>
		public DateTime? auditingdate
		{
			get { return _auditingdate; }
			set { _auditingdate = value; }
		}
		/// <summary>
		/// confirmuser
		/// </summary>
		public String confirmuser
		{
			get { return _confirmuser; }
			set { _confirmuser = value; }
		}
		/// <summary>
		/// confirmtime
		/// </summary>
		public DateTime? confirmtime
		{
			get { return _confirmtime; }
			set { _confirmtime = value; }
		}
	}
}
