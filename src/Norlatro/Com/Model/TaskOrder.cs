namespace Norlatro.Com.Model
{
  /// <summary>
  /// One detail line of a task. It holds the supplier, the coating and outsourced order codes, the
  /// item codes, the quantities and the processing-step flags.
  /// </summary>
  public sealed  class TaskOrder
    {
        /// <summary>
        /// 任务主单号
        /// </summary>
        private int? _taskid;
        /// <summary>
        /// 明细行ID
        /// </summary>
        private int? _orderid;
        /// <summary>
        /// 供应商ID
        /// </summary>
        private int? _scid;
        /// <summary>
        /// 涂装单号
        /// </summary>
        private string _ordercode;
        /// <summary>
        /// 外协订单号
        /// </summary>
        private string _pordercode;
        /// <summary>
        /// 状态
        /// </summary>
        private int? _status;
        /// <summary>
        /// 品号
        /// </summary>
        private string _mtrlcode;
        /// <summary>
        /// 品名
        /// </summary>
        private string _mtrlname;
        /// <summary>
        /// 规格
        /// </summary>
        private string _mtrlmode;
        /// <summary>
        /// 是否需要包装
        /// </summary>
        private int? _ifpack;
        /// <summary>
        /// 订单数量
        /// </summary>
        private decimal? _orderqty;
        /// <summary>
        /// 实发数量
        /// </summary>
        private decimal? _acmpqty;
        /// <summary>
        /// 需要喷
        /// </summary>
        private int? _ifpban;
        /// <summary>
        /// 需要烤
        /// </summary>
        private int? _ifupban;
        /// <summary>
        /// 需要前处理
        /// </summary>
        private int? _ifqiban;
        /// <summary>
        /// 成品料号
        /// </summary>
        private string _ordermtrlcode;
        /// <summary>
        /// 成品品名
        /// </summary>
        private string _ordermtrlname;
        /// <summary>
        /// 配套料号
        /// </summary>
        private string _upmtrlcode;
        /// <summary>
        /// 配套品名
        /// </summary>
        private string _upmtrlname;

        /// <summary>
        /// 任务主单号
        /// </summary>
        public int? taskid
        {
            get { return _taskid; }
            set { _taskid = value; }
        }
        /// <summary>
        /// 明细行ID
        /// </summary>
        public int? orderid
        {
            // orderid identifies the line. Together with taskid it locates one detail row, but
            // nothing here enforces that the pair is unique.
            get { return _orderid; }
            set { _orderid = value; }
        }
        /// <summary>
        /// 供应商ID
        /// </summary>
        public int? scid
        {
            // scid is only an int?. Nothing in this class checks that the supplier exists.
            get { return _scid; }
            set { _scid = value; }
        }
        /// <summary>
        /// 涂装单号
        /// </summary>
        public string ordercode
        {
            get { return _ordercode; }
            set { _ordercode = value; }
        }
        /// <summary>
        /// 外协订单号
        /// </summary>
        public string pordercode
        {
            get { return _pordercode; }
            set { _pordercode = value; }
        }
        /// <summary>
        /// 状态
        /// </summary>
        public int?  status
        {
            get { return _status; }
            set { _status = value; }
        }
        /// <summary>
        /// 品号
        /// </summary>
        public string mtrlcode
        {
            get { return _mtrlcode; }
            set { _mtrlcode = value; }
        }
        /// <summary>
        /// 品名
        /// </summary>
        public string mtrlname
        {
            get { return _mtrlname; }
            set { _mtrlname = value; }
        }
        /// <summary>
        /// 规格
        /// </summary>
        public string mtrlmode
        {
            get { return _mtrlmode; }
            set { _mtrlmode = value; }
        }
        /// <summary>
        /// 是否需要包装
        /// </summary>
        public int?  ifpack
        {
            get { return _ifpack; }
            set { _ifpack = value; }
        }
        /// <summary>
        /// 订单数量
        /// </summary>
        public decimal? orderqty
        {
            // orderqty and acmpqty are independent. Nothing stops acmpqty from going above
            // orderqty or being negative. Both are decimal?, so the difference is null when either
            // is unset, for example 10 - null = null.
            get { return _orderqty; }
            set { _orderqty = value; }
        }
        /// <summary>
        /// 实发数量
        /// </summary>
        public decimal? acmpqty
        {
            get { return _acmpqty; }
            set { _acmpqty = value; }
        }
        /// <summary>
        /// 需要喷
        /// </summary>
        public int? ifpban
        {
            // ifpban, ifupban and ifqiban are separate int? step flags, and any mix of them can be
            // set. null is distinct from 0.
            get { return _ifpban; }
            set { _ifpban = value; }
        }
        /// <summary>
        /// 需要烤
        /// </summary>
        public int? ifupban
        {
            get { return _ifupban; }
            set { _ifupban = value; }
        }
        /// <summary>
        /// 需要前处理
        /// </summary>
        public int? ifqiban
        {
            get { return _ifqiban; }
            set { _ifqiban = value; }
        }
        /// <summary>
        /// 成品料号
        /// </summary>
        public string ordermtrlcode
        {
            // ordermtrlcode is the finished-item code, while mtrlcode is the line's own item code.
            // The two can differ and are not kept in step.
            get { return _ordermtrlcode; }
            set { _ordermtrlcode = value; }
        }
        /// <summary>
        /// 成品品名
        /// </summary>
        public string ordermtrlname
        {
            get { return _ordermtrlname; }
            set { _ordermtrlname = value; }
        }
        /// <summary>
        /// 配套料号
        /// </summary>
        public string upmtrlcode
        {
            // upmtrlcode and upmtrlname are stored separately, and nothing checks that the name
            // matches the code.
            get { return _upmtrlcode; }
            set { _upmtrlcode = value; }
        }
        /// <summary>
        /// 配套品名
        /// </summary>
        public string upmtrlname
        {
            get { return _upmtrlname; }
            set { _upmtrlname = value; }
        }
        
    }
}
