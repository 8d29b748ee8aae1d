/*
 * Holds one sale-task detail row as a plain mutable object. Each column is a private nullable
 * field behind a property whose setter stores the value as given and whose getter returns it
 * unchanged. The class attribute names three properties as the row's key. No member reads or
 * changes any other member, so prices, quantities, flags and dates stay independent unless calling
 * code keeps them in step. Every value-type field is nullable and strings start as null, so a new
 * instance reports null everywhere until assigned, which lets callers tell an unset column from a
 * real zero.
 */
using System;
using System.Data.SqlClient;
using System.Xml.Serialization;
using TelteVel.DAL.SQL;
using System.Data.SqlTypes;
using WelbeNex.DAL2;

namespace WelbeNex.DAL2.Modle
{
    /// <summary>
    /// 实体类u_SaleTaskMx 。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [PK("scid,TaskID,printid")]
    public sealed class u_SaleTaskMx
    {
        #region Model
        /// <summary>
        /// This field, _taskid and _printid back the three properties named in the key attribute.
        /// Nothing here stops any of them from being null, so a row with an incomplete key is
        /// accepted by the setters like any other.
        /// </summary>
        private int? _scid;
        private int? _taskid;
        private int? _mtrlid;
        /// <summary>
        /// This field, _consignedqty, _assignqty, _saleoutqty and _stopqty are separate decimals
        /// with no sum or bound kept between them. For example, AssignQty can be set to 12 while
        /// SaleQty holds 10 and nothing here objects.
        /// </summary>
        private decimal? _saleqty;
        /// <summary>
        /// The price fields _plprice, _fprice, _price, _enprice, _scidprice, _nprice, _dlprice and
        /// _limitprice are stored independently. Assigning one never recalculates another.
        /// </summary>
        private decimal? _plprice;
        private decimal? _fprice;
        private decimal? _rebate;
        private decimal? _price;
        private decimal? _consignedqty;
        private decimal? _assignqty;
        private string _mxdscrp;
        /// <summary>
        /// Status is kept as a string, while the other flags such as _stopflag and _auditflag are
        /// nullable ints, so the two kinds must be compared with different literal types.
        /// </summary>
        private string _status;
        private int? _printid;
        private string _pcode;
        private string _woodcode;
        private string _mtrlcuscode;
        private string _mtrlchangecode;
        private decimal? _enprice;
        private int? _ctmint;
        /// <summary>
        /// This numeric field and _outtypestr further down are two unrelated storage slots. Setting
        /// one leaves the other as it was.
        /// </summary>
        private int? _outtype;
        private decimal? _dftsaleprice;
        private decimal? _bqty;
        private decimal? _pqty;
        private int? _stopflag;
        private string _stopemp;
        /// <summary>
        /// Date fields are DateTime? and default to null. A stop or audit that has not happened
        /// reads as null rather than DateTime.MinValue.
        /// </summary>
        private DateTime? _stopdate;
        private string _stopreason;
        private int? _bjflag;
        private DateTime? _bjdate;
        private string _bjemp;
        private decimal? _wqty;
        private string _auditemp;
        private int? _auditflag;
        private DateTime? _auditdate;
        private decimal? _lqty;
        private decimal? _finishbqty;
        private DateTime? _dddate;
        private string _ddemp;
        private int? _ddflag;
        private decimal? _mqty;
        private DateTime? _requiredate;
        private string _pfcode;
        private string _mxdscrp2;
        private decimal? _scidprice;
        private decimal? _inwareqty;
        private string _outtypestr;
        private string _changedscrp;
        /// <summary>
        /// _quoteid, _quotecode and _quoteprintid are separate fields, so a row can carry a quote
        /// id with a null code, or the reverse.
        /// </summary>
        private int? _quoteid;
        private string _quotecode;
        private int? _quoteprintid;
        private string _pricetype;
        private decimal? _capacity;
        private decimal? _nprice;
        private decimal? _saleoutqty;
        private decimal? _stopqty;
        private decimal? _fpqty;
        private int? _poid;
        private decimal? _taxrate;
        private DateTime? _perfinishdate;
        private decimal? _addqty;
        private string _priceformula;
        private string _saleoutcodestr;
        private DateTime? _accomplishdate;
        private int? _sampleid;
        private decimal? _enacprice;
        /// <summary>
        /// The weight and volume fields hold whatever decimal is assigned. No unit or sign check is
        /// applied.
        /// </summary>
        private decimal? _net_weight;
        private decimal? _gross_weight;
        private decimal? _cubage;
        private int? _fjcnt;
        private string _fjstr;
        private decimal? _porebate;
        private string _remindmxdscrp;
        private int? _ifnotckware;
        /// <summary>
        /// This int? is unrelated in code to the key field _scid. Equal or null values in the two
        /// are both accepted.
        /// </summary>
        private int? _scid_p;
        private decimal? _dlamt;
        private decimal? _backrate;
        private decimal? _dlprice;
        private int? _iffg;
        private decimal? _fgqty;
        private decimal? _limitprice;
        private string _wpcode;
        /// <summary>
        /// First key member. Its name must keep the exact spelling used in the attribute string
        /// above the class, because that string is the only place the key list is written and it
        /// refers to properties by name.
        /// </summary>
        public int? scid
        {
            // The setter stores without validation. Assigning null clears the key part, and
            // assigning 0 stores 0, which is distinct from null.
            set { _scid = value; }
            get { return _scid; }
        }
        /// <summary>
        /// 销售任务id
        /// </summary>
        public int? TaskID
        {
            // The attribute string spells this name "TaskID", matching the property rather than
            // the lowercase field. Renaming the property without editing that string would leave
            // the key list pointing at a name that no longer exists.
            set { _taskid = value; }
            get { return _taskid; }
        }
        /// <summary>
        /// 物料id
        /// </summary>
        public int? MtrlID
        {
            set { _mtrlid = value; }
            get { return _mtrlid; }
        }
        /// <summary>
        /// 销售数量
        /// </summary>
        public decimal? SaleQty
        {
            // C# lifted arithmetic applies to these nullable values. If SaleQty is 10 and Price is
            // 2.5, SaleQty * Price gives 25. If Price is null, the product is null, not 0, unless
            // callers use GetValueOrDefault(), which turns null into 0 and makes the product 0.
            set { _saleqty = value; }
            get { return _saleqty; }
        }
        /// <summary>
        /// 公价
        /// </summary>
        public decimal? PlPrice
        {
            set { _plprice = value; }
            get { return _plprice; }
        }
        /// <summary>
        /// 金额=;;单价*销售数量&lt;br&gt;单价=;;直销：客户公价*折扣系数*返利系数*特殊费用系数&lt;br&gt;经销:如果需经业务经理确认越过最低价出货的，则出厂价=最低价,否则;　出厂价＝销售单价／税率系数（％）＊（１－扣点／１００）－返利
        /// </summary>
        public decimal? fprice
        {
            // The setter only stores the number passed in. The formula in the summary is not
            // computed anywhere in this class from Price, rebate or taxrate, so whoever assigns
            // this value is responsible for it.
            set { _fprice = value; }
            get { return _fprice; }
        }
        /// <summary>
        /// 返利
        /// </summary>
        public decimal? rebate
        {
            set { _rebate = value; }
            get { return _rebate; }
        }
        /// <summary>
        /// 售价
        /// </summary>
        public decimal? Price
        {
            // Price, PlPrice and fprice can hold three different numbers for the same row, and
            // nothing here makes them agree.
            set { _price = value; }
            get { return _price; }
        }
        /// <summary>
        /// 寄销数量
        /// </summary>
        public decimal? consignedQty
        {
            set { _consignedqty = value; }
            get { return _consignedqty; }
        }
        /// <summary>
        /// 已分配数量
        /// </summary>
        public decimal? AssignQty
        {
            set { _assignqty = value; }
            get { return _assignqty; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string mxdscrp
        {
            // Strings default to null, so code that appends to or trims this remark must handle
            // null as well as text.
            set { _mxdscrp = value; }
            get { return _mxdscrp; }
        }
        /// <summary>
        /// 任务是否完成,０未完成，１完成
        /// </summary>
        public string status
        {
            // Because the type is string, the summary's finished state is the text "1". A test
            // such as status == "1" differs in type from stopflag == 1, and an integer comparison
            // against this property does not compile.
            set { _status = value; }
            get { return _status; }
        }
        /// <summary>
        /// Third key member. Like scid and TaskID, it must match the attribute string character for
        /// character.
        /// </summary>
        public int? printid
        {
            set { _printid = value; }
            get { return _printid; }
        }
        /// <summary>
        /// 产品编码
        /// </summary>
        public string pcode
        {
            set { _pcode = value; }
            get { return _pcode; }
        }
        /// <summary>
        /// 木类型
        /// </summary>
        public string woodcode
        {
            set { _woodcode = value; }
            get { return _woodcode; }
        }
        public string mtrlcuscode
        {
            set { _mtrlcuscode = value; }
            get { return _mtrlcuscode; }
        }
        /// <summary>
        /// 物料变更
        /// </summary>
        public string mtrlchangecode
        {
            set { _mtrlchangecode = value; }
            get { return _mtrlchangecode; }
        }
        /// <summary>
        /// 折扣出厂价,用于对比是否越权下单
        /// </summary>
        public decimal? enprice
        {
            // Stored separately from fprice and Price. Any comparison between them happens outside
            // this class, using whatever values the caller assigned.
            set { _enprice = value; }
            get { return _enprice; }
        }
        /// <summary>
        /// 配件属性,0:无，1主件，2配件，3赠送
        /// </summary>
        public int? ctmint
        {
            // No range check is applied. Values outside the four listed in the summary, or null,
            // are stored as given, so readers should handle unexpected codes.
            set { _ctmint = value; }
            get { return _ctmint; }
        }
        /// <summary>
        /// 出库类型,0正常，1寄销，2贵重
        /// </summary>
        public int? outtype
        {
            // An int? holding code values. The string property outtypestr is not derived from it,
            // so the two can disagree if only one is set.
            set { _outtype = value; }
            get { return _outtype; }
        }
        /// <summary>
        /// 价格政策站时价
        /// </summary>
        public decimal? dftsaleprice
        {
            set { _dftsaleprice = value; }
            get { return _dftsaleprice; }
        }
        public decimal? bqty
        {
            set { _bqty = value; }
            get { return _bqty; }
        }
        public decimal? pqty
        {
            set { _pqty = value; }
            get { return _pqty; }
        }
        /// <summary>
        /// 是否终止,０未终止，１终止
        /// </summary>
        public int? stopflag
        {
            // The flag, stopemp, stopdate, stopreason and stopqty are set independently. A row can
            // report stopflag 1 with a null stopdate, or the reverse, unless the caller sets all
            // of them together.
            set { _stopflag = value; }
            get { return _stopflag; }
        }
        /// <summary>
        /// 终止人
        /// </summary>
        public string stopemp
        {
            set { _stopemp = value; }
            get { return _stopemp; }
        }
        /// <summary>
        /// 终止日期
        /// </summary>
        public DateTime? stopdate
        {
            // Null here does not prove the row is active. Only the values the caller wrote decide
            // that.
            set { _stopdate = value; }
            get { return _stopdate; }
        }
        /// <summary>
        /// 终止原因
        /// </summary>
        public string stopreason
        {
            set { _stopreason = value; }
            get { return _stopreason; }
        }
        public int? bjflag
        {
            set { _bjflag = value; }
            get { return _bjflag; }
        }
        public DateTime? bjdate
        {
            set { _bjdate = value; }
            get { return _bjdate; }
        }
        public string bjemp
        {
            set { _bjemp = value; }
            get { return _bjemp; }
        }
        public decimal? wqty
        {
            set { _wqty = value; }
            get { return _wqty; }
        }
        /// <summary>
        /// 审核人
        /// </summary>
        public string auditemp
        {
            set { _auditemp = value; }
            get { return _auditemp; }
        }
        /// <summary>
        /// 是否价格政策,0-否，1-是
        /// </summary>
        public int? auditflag
        {
            // Stores any int or null. Nothing ties it to auditemp or auditdate, so the three can
            // be filled in separate steps.
            set { _auditflag = value; }
            get { return _auditflag; }
        }
        /// <summary>
        /// 审核日期
        /// </summary>
        public DateTime? auditdate
        {
            set { _auditdate = value; }
            get { return _auditdate; }
        }
        public decimal? lqty
        {
            set { _lqty = value; }
            get { return _lqty; }
        }
        public decimal? finishbqty
        {
            set { _finishbqty = value; }
            get { return _finishbqty; }
        }
        /// <summary>
        /// 跌单审核日期
        /// </summary>
        public DateTime? dddate
        {
            set { _dddate = value; }
            get { return _dddate; }
        }
        /// <summary>
        /// 跌单审核人
        /// </summary>
        public string ddemp
        {
            set { _ddemp = value; }
            get { return _ddemp; }
        }
        /// <summary>
        /// 跌单审核标志
        /// </summary>
        public int? ddflag
        {
            set { _ddflag = value; }
            get { return _ddflag; }
        }
        public decimal? mqty
        {
            set { _mqty = value; }
            get { return _mqty; }
        }
        /// <summary>
        /// 需求日期
        /// </summary>
        public DateTime? requiredate
        {
            set { _requiredate = value; }
            get { return _requiredate; }
        }
        /// <summary>
        /// 加工属性代码
        /// </summary>
        public string pfcode
        {
            set { _pfcode = value; }
            get { return _pfcode; }
        }
        public string mxdscrp2
        {
            set { _mxdscrp2 = value; }
            get { return _mxdscrp2; }
        }
        /// <summary>
        /// 单价
        /// </summary>
        public decimal? scidprice
        {
            // Another independent price slot. Setting it does not touch fprice, Price or dlprice.
            set { _scidprice = value; }
            get { return _scidprice; }
        }
        /// <summary>
        /// 入库数量
        /// </summary>
        public decimal? inwareqty
        {
            set { _inwareqty = value; }
            get { return _inwareqty; }
        }
        /// <summary>
        /// 出库类型
        /// </summary>
        public string outtypestr
        {
            // Text companion to outtype, filled only by whoever sets it.
            set { _outtypestr = value; }
            get { return _outtypestr; }
        }
        /// <summary>
        /// 变更备注
        /// </summary>
        public string changedscrp
        {
            set { _changedscrp = value; }
            get { return _changedscrp; }
        }
        /// <summary>
        /// 报价id
        /// </summary>
        public int? quoteid
        {
            // The setter accepts any int, including one that does not match quotecode.
            set { _quoteid = value; }
            get { return _quoteid; }
        }
        /// <summary>
        /// 报价单号
        /// </summary>
        public string quotecode
        {
            set { _quotecode = value; }
            get { return _quotecode; }
        }
        /// <summary>
        /// 报价爱你得一单行id
        /// </summary>
        public int? quoteprintid
        {
            set { _quoteprintid = value; }
            get { return _quoteprintid; }
        }
        /// <summary>
        /// 价格类型
        /// </summary>
        public string pricetype
        {
            set { _pricetype = value; }
            get { return _pricetype; }
        }
        /// <summary>
        /// /产能
        /// </summary>
        public decimal? capacity
        {
            set { _capacity = value; }
            get { return _capacity; }
        }
        /// <summary>
        /// 标准价
        /// </summary>
        public decimal? nprice
        {
            set { _nprice = value; }
            get { return _nprice; }
        }
        /// <summary>
        /// 出库数量
        /// </summary>
        public decimal? saleoutqty
        {
            set { _saleoutqty = value; }
            get { return _saleoutqty; }
        }
        /// <summary>
        /// 终止数量
        /// </summary>
        public decimal? stopqty
        {
            set { _stopqty = value; }
            get { return _stopqty; }
        }
        public decimal? fpqty
        {
            set { _fpqty = value; }
            get { return _fpqty; }
        }
        /// <summary>
        /// sopid
        /// </summary>
        public int? poid
        {
            set { _poid = value; }
            get { return _poid; }
        }
        /// <summary>
        /// No scale is fixed here. The class stores whatever number callers pass and performs no
        /// tax arithmetic with it.
        /// </summary>
        public decimal? taxrate
        {
            set { _taxrate = value; }
            get { return _taxrate; }
        }
        /// <summary>
        /// /预计完成日期
        /// </summary>
        public DateTime? perfinishdate
        {
            set { _perfinishdate = value; }
            get { return _perfinishdate; }
        }
        public decimal? addqty
        {
            set { _addqty = value; }
            get { return _addqty; }
        }
        /// <summary>
        /// 价格政策算法
        /// </summary>
        public string priceformula
        {
            set { _priceformula = value; }
            get { return _priceformula; }
        }
        public string saleoutcodestr
        {
            set { _saleoutcodestr = value; }
            get { return _saleoutcodestr; }
        }
        /// <summary>
        /// 完成日期
        /// </summary>
        public DateTime? accomplishdate
        {
            set { _accomplishdate = value; }
            get { return _accomplishdate; }
        }
        /// <summary>
        /// 打样id
        /// </summary>
        public int? sampleid
        {
            set { _sampleid = value; }
            get { return _sampleid; }
        }
        /// <summary>
        /// 商务审核用
        /// </summary>
        public decimal? enacprice
        {
            set { _enacprice = value; }
            get { return _enacprice; }
        }
        /// <summary>
        /// 净重
        /// </summary>
        public decimal? net_weight
        {
            // Net weight is not checked against gross_weight. A net of 12 with a gross of 10 is
            // stored as given.
            set { _net_weight = value; }
            get { return _net_weight; }
        }
        /// <summary>
        /// 毛重
        /// </summary>
        public decimal? gross_weight
        {
            set { _gross_weight = value; }
            get { return _gross_weight; }
        }
        /// <summary>
        /// 体积
        /// </summary>
        public decimal? cubage
        {
            set { _cubage = value; }
            get { return _cubage; }
        }
        /// <summary>
        /// 附件张数
        /// </summary>
        public int? fjcnt
        {
            // The count and the fjstr text are separate, so a count of 3 can sit beside a null
            // note.
            set { _fjcnt = value; }
            get { return _fjcnt; }
        }
        /// <summary>
        /// 附件备注
        /// </summary>
        public string fjstr
        {
            set { _fjstr = value; }
            get { return _fjstr; }
        }
        /// <summary>
        /// 发起人额外返利
        /// </summary>
        public decimal? porebate
        {
            set { _porebate = value; }
            get { return _porebate; }
        }
        /// <summary>
        /// 带回提醒事项
        /// </summary>
        public string remindmxdscrp
        {
            set { _remindmxdscrp = value; }
            get { return _remindmxdscrp; }
        }
        /// <summary>
        /// 该订单子项是否不要仓库管理员确认库存
        /// </summary>
        public int? ifnotckware
        {
            set { _ifnotckware = value; }
            get { return _ifnotckware; }
        }
        /// <summary>
        /// 原上单id
        /// </summary>
        public int? scid_p
        {
            // Setting this value has no effect on scid or on any other key member.
            set { _scid_p = value; }
            get { return _scid_p; }
        }
        /// <summary>
        /// 奖励金额
        /// </summary>
        public decimal? dlamt
        {
            // Neither this amount nor backrate is recalculated from the other. Changing backrate
            // from 0.05 to 0.08 leaves dlamt at its old value.
            set { _dlamt = value; }
            get { return _dlamt; }
        }
        /// <summary>
        /// 奖励比率
        /// </summary>
        public decimal? backrate
        {
            set { _backrate = value; }
            get { return _backrate; }
        }
        /// <summary>
        /// 调价后的单价
        /// </summary>
        public decimal? dlprice
        {
            // Independent of Price and fprice. Reading this after a price change returns whatever
            // was last assigned to it.
            set { _dlprice = value; }
            get { return _dlprice; }
        }
        /// <summary>
        /// 该订单子项是否是反哺
        /// </summary>
        public int? iffg
        {
            // The flag and fgqty are stored separately, so a quantity can be present while the
            // flag is 0 or null.
            set { _iffg = value; }
            get { return _iffg; }
        }
        /// <summary>
        /// 该行接打反哺sop的数量
        /// </summary>
        public decimal? fgqty
        {
            set { _fgqty = value; }
            get { return _fgqty; }
        }
        /// <summary>
        /// 超价时销售adm最高成交价
        /// </summary>
        public decimal? limitprice
        {
            // Holds a plain decimal. No comparison against Price or enprice happens in this class.
            set { _limitprice = value; }
            get { return _limitprice; }
        }
        /// <summary>
        /// 物料客户编码
        /// </summary>
        public string wpcode
        {
            // A second customer-side material code string beside mtrlcuscode. The two are not
            // synchronised, and either can be null while the other holds text.
            set { _wpcode = value; }
            get { return _wpcode; }
        }
        #endregion Model

    }
}
