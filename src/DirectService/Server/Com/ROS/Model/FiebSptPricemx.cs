/*
 * Carries one row of latest-price detail for a bill line as a plain mutable holder. Each property
 * reads and writes only its own private field, with no checks, conversion or derived value, so
 * whatever a caller assigns, including null strings or negative amounts, comes back unchanged.
 * Plain decimals read as 0 when unset. The return and latest quote/accept values are nullable, so
 * a missing value stays null and is distinct from zero. Nothing ties the fields together, so
 * callers may fill them in any order.
 */
using System;

namespace DirectService.Server.Com.ROS.Model
{
    /// <summary>
    /// （SPT）最新价格单明细表，用来显示明细类型和物料类型的比对产品的
    /// 价格信息，根据输入类型转码规则从FieBillDetail表的GUID1（有可能为空）
    /// 字段关联FieBillDetail表的BillID,PrintID然后从FieBillSpec表取得配置的物料信息，
    /// 然后根据物料（AUTOID）关联物料比对表【PartPair】取得电商网的物料ID
    /// 然后取得电商网的对应的价格信息
    /// </summary>
    public sealed class FiebSptPricemx
    {
        #region fields

        /// <summary>
        /// Together with _printid this identifies the source bill line; the class does not require
        /// the pair to be unique or non-zero.
        /// </summary>
        private int _billid;
        private int _printid;
        /// <summary>
        /// An instance whose material key was never assigned keeps 0 here, which reads the same as
        /// an explicit zero.
        /// </summary>
        private int _mtrlid;
        /// <summary>
        /// The material code, name and model strings start as null and stay null unless set, so
        /// readers must handle null.
        /// </summary>
        private string _sptmtrlcode;
        private string _sptmtrlname;
        private string _sptmtrlmode;
        private string _unit;
        /// <summary>
        /// Price, quantity, the area value and buy days are not nullable, so a missing value reads
        /// as 0 rather than null; a consumer computing price 12.5 times qty 4 = 50 gets 0 whenever
        /// either side was never set.
        /// </summary>
        private decimal _price;
        private decimal _qty;
        private decimal _qty1;
        private string _dscrp;
        private string _status;
        private string _woodcode;
        private string _pcode;
        private string _jgdscrp;
        private decimal _buydays;
        /// <summary>
        /// The return price, rebate and return days are decimal? so a row with no return terms
        /// keeps null; reading .Value without a HasValue check throws InvalidOperationException
        /// when unset.
        /// </summary>
        private decimal? _reprice;
        private decimal? _rebate;
        private decimal? _reBuyDays;
        /// <summary>
        /// The latest quote and accept price/rebate values are nullable and independent: any one of
        /// the four may be set while the others stay null.
        /// </summary>
        private decimal? _latestQuotePrice;
        private decimal? _latestQuoteRebate;
        private decimal? _latestAcceptPrice;
        private decimal? _latestAcceptRebate;
        /// <summary>
        /// Guid is a value type, so unlike the nullable fields this one can never be null, and
        /// callers can't use null to mark it absent.
        /// </summary>
        private Guid sendCusID;
        private int receiveRelID;

        /// <summary>
        /// 单据ID
        /// </summary>
        public int billid
        {
            get { return this._billid; }
            set { this._billid = value; }
        }

        /// <summary>
        /// SPT明细ID
        /// </summary>
        public int printid
        {
            get { return this._printid; }
            set { this._printid = value; }
        }

        /// <summary>
        /// SPT物料ID
        /// </summary>
        public int mtrlid
        {
            get { return this._mtrlid; }
            set { this._mtrlid = value; }
        }

        /// <summary>
        /// SPT物料代码
        /// </summary>
        public string sptmtrlcode
        {
            get { return this._sptmtrlcode; }
            set { this._sptmtrlcode = value; }
        }

        /// <summary>
        /// SPT物料名称
        /// </summary>
        public string sptmtrlname
        {
            get { return this._sptmtrlname; }
            set { this._sptmtrlname = value; }
        }

        /// <summary>
        /// SPT规格型号
        /// </summary>
        public string sptmtrlmode
        {
            get { return this._sptmtrlmode; }
            set { this._sptmtrlmode = value; }
        }

        /// <summary>
        /// 单位
        /// </summary>
        public string unit
        {
            get { return this._unit; }
            set { this._unit = value; }
        }

        /// <summary>
        /// 单价
        /// </summary>
        public decimal price
        {
            // The value is stored unrounded, and decimal keeps the caller's scale, so 12.50 and
            // 12.5 compare equal but print differently.
            get { return this._price; }
            set { this._price = value; }
        }

        /// <summary>
        /// 数量
        /// </summary>
        public decimal qty
        {
            get { return this._qty; }
            set { this._qty = value; }
        }

        /// <summary>
        /// 面积单价
        /// </summary>
        public decimal qty1
        {
            get { return this._qty1; }
            set { this._qty1 = value; }
        }

        /// <summary>
        /// 摘要
        /// </summary>
        public string dscrp
        {
            get { return this._dscrp; }
            set { this._dscrp = value; }
        }

        /// <summary>
        /// 状态
        /// </summary>
        public string status
        {
            get { return this._status; }
            set { this._status = value; }
        }

        /// <summary>
        /// 材质代码
        /// </summary>
        public string woodcode
        {
            get { return this._woodcode; }
            set { this._woodcode = value; }
        }

        /// <summary>
        /// 油漆代码
        /// </summary>
        public string pcode
        {
            get { return this._pcode; }
            set { this._pcode = value; }
        }

        /// <summary>
        /// 工艺说明
        /// </summary>
        public string jgdscrp
        {
            get { return this._jgdscrp; }
            set { this._jgdscrp = value; }
        }

        /// <summary>
        /// 使用天数
        /// </summary>
        public decimal buydays
        {
            get { return this._buydays; }
            set { this._buydays = value; }
        }

        /// <summary>
        /// 返价价格
        /// </summary>
        public decimal? reprice
        {
            // Returns the stored nullable as is; no fallback to price is applied when it is null.
            get { return this._reprice; }
            set { this._reprice = value; }
        }

        /// <summary>
        /// 返价百分比
        /// </summary>
        public decimal? rebate
        {
            get { return this._rebate; }
            set { this._rebate = value; }
        }

        /// <summary>
        /// 归返天数
        /// </summary>
        public decimal? reBuyDays
        {
            get { return this._reBuyDays; }
            set { this._reBuyDays = value; }
        }

        /// <summary>
        /// 最后报价单价
        /// </summary>
        public decimal? latestQuotePrice
        {
            // There is no fallback between quote and accept values; each getter returns only its
            // own field.
            get { return this._latestQuotePrice; }
            set { this._latestQuotePrice = value; }
        }

        /// <summary>
        /// 最后报价返点
        /// </summary>
        public decimal? latestQuoteRebate
        {
            get { return this._latestQuoteRebate; }
            set { this._latestQuoteRebate = value; }
        }

        /// <summary>
        /// 最后接受价格
        /// </summary>
        public decimal? latestAcceptPrice
        {
            get { return this._latestAcceptPrice; }
            set { this._latestAcceptPrice = value; }
        }

        /// <summary>
        /// 最后接受返点
        /// </summary>
        public decimal? latestAcceptRebate
        {
            get { return this._latestAcceptRebate; }
            set { this._latestAcceptRebate = value; }
        }

        /// <summary>
        /// 发送客户ID(查询mtrl表)
        /// </summary>
        public Guid SendCusID
        {
            get { return this.sendCusID; }
            set { this.sendCusID = value; }
        }

        /// <summary>
        /// 接收客户关系ID (查询Com表)
        /// </summary>
        public int ReceiveRelID
        {
            get { return this.receiveRelID; }
            set { this.receiveRelID = value; }
        }
        #endregion

    }
}
