namespace Norlatro.Com.Model
{
  /// <summary>
  /// One attached-file row for a task. It is keyed by taskid together with printid, and it carries
  /// its own material code, prices and file contents.
  /// </summary>
  public sealed  class TaskFJ
    {
      /// <summary>
      /// 工单编号
      /// </summary>
      private int? _taskid;
      /// <summary>
      /// 打印顺序次
      /// </summary>
      private int? _printid;
      /// <summary>
      /// 成品料号
      /// </summary>
      private string _mxcode;
      /// <summary>
      /// 售价
      /// </summary>
      private decimal? _price_ls;
      /// <summary>
      /// 加工费
      /// </summary>
      private decimal? _price_jm;
      /// <summary>
      /// 属性
      /// </summary>
      private string _mtrltype;
      /// <summary>
      /// 文件名称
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
      /// 料号ID
      /// </summary>
      private int? _mtrlid;
      /// <summary>
      /// 是否下到数据库
      /// </summary>
      private int? _ifdown;

      /// <summary>
      /// 工单编号
      /// </summary>
      public int? taskid
      {
          // Nullable here, unlike Task.taskid. A TaskFJ can exist before it is tied to a saved
          // task.
          get { return _taskid; }
          set { _taskid = value; }
      }
      /// <summary>
      /// 打印顺序次
      /// </summary>
      public int? printid
      {
          get { return _printid; }
          set { _printid = value; }
      }
      /// <summary>
      /// 成品料号
      /// </summary>
      public string mxcode
      {
          get { return _mxcode; }
          set { _mxcode = value; }
      }
      /// <summary>
      /// 售价
      /// </summary>
      public decimal? price_ls
      {
          // decimal? prices let "no price" (null) be told apart from a price of 0.
          get { return _price_ls; }
          set { _price_ls = value; }
      }
      /// <summary>
      /// 加工费
      /// </summary>
      public decimal? price_jm
      {
          get { return _price_jm; }
          set { _price_jm = value; }
      }
      /// <summary>
      /// 属性
      /// </summary>
      public string mtrltype
      {
          get { return _mtrltype; }
          set { _mtrltype = value; }
      }
      /// <summary>
      /// 文件名称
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
          // The setter keeps the array reference it is given, and the getter returns that same
          // array. Changes made to the array by either side show up in this object.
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
      /// 料号ID
      /// </summary>
      public int? mtrlid
      {
          get { return _mtrlid; }
          set { _mtrlid = value; }
      }
      /// <summary>
      /// 是否下到数据库
      /// </summary>
      public int? ifdown
      {
          get { return _ifdown; }
          set { _ifdown = value; }
      }
      
    }
}
