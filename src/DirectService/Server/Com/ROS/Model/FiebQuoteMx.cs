/*
 * Holds one detail line of a quote as a mutable record of nullable values plus a non-nullable
 * serialnum, with each property reading and writing its own private field unchanged. It carries
 * its own scid and quoteid next to the fields of the same names on FiebQuote, but no code here
 * links the two records or checks that they match.
 */
using System;
namespace DirectService.Server.Com.ROS.Model
{
	/// <summary>
	/// FiebQuoteMx:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
    public sealed class FiebQuoteMx
    {
        /// <summary>
        /// Nothing is initialised here, so every nullable property starts as null until it is
        /// assigned.
        /// </summary>
        public FiebQuoteMx()
        { }
        #region Model
        private Guid _serialnum;
        private int? _scid;
        private int? _quoteid;
        private int? _printid;
        private int? _mtrlid;
        private string _mtrlcode;
        private string _mtrlname;
        private string _mtrlmode;
        private string _unit;
        /// <summary>
        /// price, rebate and oriPrice are stored side by side with no arithmetic between them, so
        /// any value derived from the others has to be computed and assigned by the caller.
        /// </summary>
        private decimal? _price;
        private decimal? _rebate;
        /// <summary>
        /// qty and qty1 are separate nullable quantities: setting one leaves the other unchanged,
        /// and zero or negative values are kept as given.
        /// </summary>
        private decimal? _qty;
        private decimal? _qty1;
        private string _mxdscrp;
        private string _status;
        private string _woodcode;
        private string _pcode;
        private decimal? _reBuyDays;
        /// <summary>
        /// perfinishdate and requiredate are independent nullable dates with no ordering check
        /// between them.
        /// </summary>
        private DateTime? _perfinishdate;
        private decimal? _oriPrice;
        private DateTime? _requiredate;
        /// <summary>
        /// buydays and reBuyDays are distinct decimal fields, and neither is derived from the
        /// other.
        /// </summary>
        private decimal? _buydays;
		public Guid serialnum
		{
			set{ _serialnum=value;}
			get{return _serialnum;}
		}
		public int? scid
		{
			set{ _scid=value;}
			get{return _scid;}
		}
		public int? quoteid
		{
			set{ _quoteid=value;}
			get{return _quoteid;}
		}
		public int? printid
		{
			set{ _printid=value;}
			get{return _printid;}
		}
		public int? mtrlid
		{
			set{ _mtrlid=value;}
			get{return _mtrlid;}
		}
        /// <summary>
        /// 板件编号
        /// </summary>
		public string mtrlcode
		{
			set{ _mtrlcode=value;}
			get{return _mtrlcode;}
		}
        /// <summary>
        /// 板件名称
        /// </summary>
		public string mtrlname
		{
			set{ _mtrlname=value;}
			get{return _mtrlname;}
		}
		public string mtrlmode
		{
			set{ _mtrlmode=value;}
			get{return _mtrlmode;}
		}
        /// <summary>
        /// 多单位时取换算后的单位(如圆柜门=根)，一次性物料总付款/单位价格
        /// </summary>
		public string unit
		{
			set{ _unit=value;}
			get{return _unit;}
		}
		public decimal? price
		{
			set{ _price=value;}
			get{return _price;}
		}
		public decimal? rebate
		{
			set{ _rebate=value;}
			get{return _rebate;}
		}
		public decimal? qty
		{
			set{ _qty=value;}
			get{return _qty;}
		}
		public decimal? qty1
		{
			set{ _qty1=value;}
			get{return _qty1;}
		}
		public string mxdscrp
		{
			set{ _mxdscrp=value;}
			get{return _mxdscrp;}
		}
		public string status
		{
			set{ _status=value;}
			get{return _status;}
		}
		public string woodcode
		{
			set{ _woodcode=value;}
			get{return _woodcode;}
		}
		public string pcode
		{
			set{ _pcode=value;}
			get{return _pcode;}
		}
		public decimal? reBuyDays
		{
			set{ _reBuyDays=value;}
			get{return _reBuyDays;}
		}
		public DateTime? perfinishdate
		{
			set{ _perfinishdate=value;}
			get{return _perfinishdate;}
		}
        /// <summary>
        /// 原价
        /// </summary>
		public decimal? oriPrice
		{
			set{ _oriPrice=value;}
			get{return _oriPrice;}
		}
		public DateTime? requiredate
		{
			set{ _requiredate=value;}
			get{return _requiredate;}
		}
		public decimal? buydays
		{
			set{ _buydays=value;}
			get{return _buydays;}
		}
        #endregion Model

    }
}
