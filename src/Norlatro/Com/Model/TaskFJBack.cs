namespace Norlatro.Com.Model
{
    /// <summary>
    /// A returned-file row for a task. It holds the file contents and a withprice flag, matched to
    /// a task by taskid and printid.
    /// </summary>
    public sealed class TaskFJBack
    {
        /// <summary>
        /// 文件名
        /// </summary>
        private string _fjname;
        /// <summary>
        /// 文件流
        /// </summary>
        private byte[] _fjdata;
        /// <summary>
        /// 备注
        /// </summary>
        private string _fjdscrp;
        /// <summary>
        /// taskid
        /// </summary>
        private int? _taskid;
        /// <summary>
        /// 打印顺序次数
        /// </summary>
        private int? _printid;
        /// <summary>
        /// 价格返回
        /// </summary>
        private int? _withprice;

        /// <summary>
        /// 文件名
        /// </summary>
        public string fjname
        {
            get { return _fjname; }
            set { _fjname = value; }
        }
        /// <summary>
        /// 文件流
        /// </summary>
        public byte[] fjdata
        {
            // The array reference is stored as given and not copied, so the caller and this object
            // share one buffer.
            get { return _fjdata; }
            set { _fjdata = value; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string fjdscrp
        {
            get { return _fjdscrp; }
            set { _fjdscrp = value; }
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
        /// 打印顺序次数
        /// </summary>
        public int? printid
        {
            get { return _printid; }
            set { _printid = value; }
        }
        /// <summary>
        /// 价格返回
        /// </summary>
        public int?  withprice
        {
            // withprice is an int? flag. null is distinct from 0, so code that checks for 1 treats
            // null as "without price".
            get { return _withprice; }
            set { _withprice = value; }
        }
    }
}
