using System;

namespace Norlatro.Com.Model
{
  /// <summary>
  /// 委订单管理
  /// </summary>
  public sealed class Task
  {
      /// <summary>
      /// 任务单WIPID
      /// </summary>
      private int _taskid;
      /// <summary>
      /// 任务单号
      /// </summary>
      private string _tid;
      /// <summary>
      /// 下单日期
      /// </summary>
      private DateTime? _taskdate;
      /// <summary>
      /// 客户ID
      /// </summary>
      private int? _cusid;
      /// <summary>
      /// 客户属性 0 客户 1 厂商  2 客户和厂商
      /// </summary>
      private byte? _cusprop;
      /// <summary>
      /// 客户联系人
      /// </summary>
      private string _cus_rep;
      /// <summary>
      /// 客户联系电话
      /// </summary>
      private string _cus_tele;
      /// <summary>
      /// 客户地址
      /// </summary>
      private string _cus_address;
      /// <summary>
      /// 托运方式
      /// </summary>
      private string _freight;
      /// <summary>
      /// 托运方式联系电话
      /// </summary>
      private string _freight_tele;
      /// <summary>
      /// 订单员
      /// </summary>
      private string _opemp;
      /// <summary>
      /// 下单时间
      /// </summary>
      private DateTime? _opdate;
      /// <summary>
      /// 更改记录
      /// </summary>
      private string _modemp;
      /// <summary>
      /// 最后修改时间
      /// </summary>
      private DateTime? _moddate;
      /// <summary>
      /// 客户订单人
      /// </summary>
      private string _buyer_name;
      /// <summary>
      /// 客户订单人电话
      /// </summary>
      private string _buyer_tele;
      /// <summary>
      /// 要求交货日期
      /// </summary>
      private DateTime? _requiredate;
      /// <summary>
      /// 备用1
      /// </summary>
      private string _temp1;  
      /// <summary>
      /// 备用2
      /// </summary>
      private string _temp2;
      /// <summary>
      /// 备用3
      /// </summary>
      private string _temp3;
      /// <summary>
      /// 备用4
      /// </summary>
      private string _temp4;
      /// <summary>
      /// 备用5
      /// </summary>
      private string _temp5;
      /// <summary>
      /// 备用6
      /// </summary>
      private string _temp6;

      /// <summary>
      /// 确定价格
      /// </summary>
      private string _price_emp;
      /// <summary>
      /// 确定交期
      /// </summary>
      private string _outmx_emp;
      /// <summary>
      /// 回复日期
      /// </summary>
      private DateTime? _replyrqdate;
      /// <summary>
      /// 确认人
      /// </summary>
      private string _confirmemp;
      /// <summary>
      /// 确认日期
      /// </summary>
      private DateTime? _confirmdate;
      /// <summary>
      /// 订单状态 
      /// </summary>
      private int? _status;
      /// <summary>
      /// 订单状态原始
      /// </summary>
      private int? _status_ori;

      /// <summary>
      /// 委托单号
      /// </summary>
      private string _taskcode;
      /// <summary>
      /// 出库单号
      /// </summary>
      private string _outwarecode;


      /// <summary>
      /// 取消约定日期原因
      /// </summary>
      private string _replydscrp;
      /// <summary>
      /// 约定日期取消日期
      /// </summary>
      private DateTime? _replydate;
      /// <summary>
      /// 客户ID
      /// </summary>
      private string _cuscode;
      /// <summary>
      /// 客户名
      /// </summary>
      private string _cusname;

      /// <summary>
      /// 状态 1 未下单 2 已下单
      /// </summary>
      private int? _fstatus;

      /// <summary>
      /// 委外标志
      /// </summary>
      private int? _ifexcelerr;

      /// <summary>
      /// 是否下达数据库
      /// </summary>
      private int? _ifdown;

      /// <summary>
      /// 是否从数据库返回
      /// </summary>
      private int? _ifback;

      /// <summary>
      /// 操作日志
      /// </summary>
      private string _oplog;

      /// <summary>
      /// 关联任务单
      /// </summary>
      private string _taskrelcode;


      /// <summary>
      /// 申请取消
      /// </summary>
      private int? _requestStop;

      /// <summary>
      /// erp用户
      /// </summary>
      private string _erpuser;

      //返回次数
      private int? _returnCnt;
      //返回日期
      private DateTime? _returnDate;


      /// <summary>
      /// erp确认人员
      /// </summary>
      private string _erpConfirmEmp;
      /// <summary>
      /// erp确认日期
      /// </summary>
      private DateTime? _erpConfirmDate;

      /// <summary>
      /// 明细确认人员
      /// </summary>
      private string _mxConfirmEmp;
      /// <summary>
      /// 明细确认日期
      /// </summary>
      private DateTime? _mxConfirmDate;

      /// <summary>
      /// 收款确认人员
      /// </summary>
      private string _payConfirmEmp;
      /// <summary>
      /// 收款确认日期
      /// </summary>
      private DateTime? _payConfirmDate;

      /// <summary>
      /// 出货明细确认日期
      /// </summary>
      private DateTime? _outmx_date;




      /// <summary>
      /// 同合团队人员
      /// </summary>
      private string _mxThEmp;

      /// <summary>
      ///  约定日期确认人员
      /// </summary>
      private string _rqdateEmp;
      /// <summary>
      /// 约定日期确认时间
      /// </summary>
      private DateTime? _rqdateDate;

      /// <summary>
      /// 出货明细确认人员
      /// </summary>
      private string _inwareEmp;
      /// <summary>
      /// 出货明细确认时间
      /// </summary>
      private DateTime? _inwareDate;

      /// <summary>
      /// 审核
      /// </summary>
      private string _outwareEmp;
      /// <summary>
      ///  审核日期
      /// </summary>
      private DateTime? _outwaredate;



      /// <summary>
      ///rqdate确认
      /// </summary>
      private string _rqdateConfirmEmp;
      /// <summary>
      /// rateconfirm
      /// </summary>
      private DateTime? _rqdateConfirmDate;



      /// <summary>
      /// 临时售价
      /// </summary>
      private decimal _price_ls;
      /// <summary>
      /// 临时加工费
      /// </summary>
      private decimal _price_jm;

      /// <summary>
      /// 委托单WIPID
      /// </summary>
      public int taskid
      {
          // taskid is a non-nullable int, so a new Task reads 0 until it is assigned. Code that
          // treats 0 as "not saved yet" relies on this default. The child classes type the same
          // key as int?, so an unset child key is null, not 0.
          get { return _taskid; }
          set { _taskid = value; }
      }
      /// <summary>
      /// 任务单号
      /// </summary>
      public string tid
      {
          // tid is stored as given, with no trimming or format check. The setter accepts an empty
          // string or null.
          get { return _tid; }
          set { _tid = value; }
      }
      /// <summary>
      /// 下单日期
      /// </summary>
      public DateTime? taskdate
      {
          // All date fields are DateTime?, so null means "not set". Callers must check HasValue
          // before reading Value, or they get InvalidOperationException.
          get { return _taskdate; }
          set { _taskdate = value; }
      }
      /// <summary>
      /// 客户ID
      /// </summary>
      public int? cusid
      {
          get { return _cusid; }
          // cusid is an int?, while cuscode holds a separate string. Nothing here keeps the two in
          // step, so either can be set without the other.
          set { _cusid = value; }
      }
      /// <summary>
      /// 客户属性 0 客户 1 厂商  2 客户和厂商
      /// </summary>
      public byte? cusprop
      {
          // The byte? accepts any value from 0 to 255 or null, not only the documented 0, 1 and 2.
          // Any range check has to happen where the value is written.
          get { return _cusprop; }
          set { _cusprop = value; }
      }
      /// <summary>
      /// 客户联系人
      /// </summary>
      public string cus_rep
      {
          get { return _cus_rep; }
          set { _cus_rep = value; }
      }
      /// <summary>
      /// 客户联系电话
      /// </summary>
      public string cus_tele
      {
          get { return _cus_tele; }
          set { _cus_tele = value; }
      }
      /// <summary>
      /// 客户地址
      /// </summary>
      public string cus_address
      {
          get { return _cus_address; }
          set { _cus_address = value; }
      }
      /// <summary>
      /// 托运方式
      /// </summary>
      public string freight
      {
          get { return _freight; }
          set { _freight = value; }
      }
      /// <summary>
      /// 托运方式联系电话
      /// </summary>
      public string freight_tele
      {
          get { return _freight_tele; }
          set { _freight_tele = value; }
      }
      /// <summary>
      /// 订单员
      /// </summary>
      public string opemp
      {
          // The person fields (opemp, modemp, confirmemp and the other ...Emp fields) are plain
          // strings with no link to their matching date fields. A name can be set while its date
          // stays null, and the other way round.
          get { return _opemp; }
          set { _opemp = value; }
      }
      /// <summary>
      /// 下单时间
      /// </summary>
      public DateTime? opdate
      {
          get { return _opdate; }
          set { _opdate = value; }
      }
      /// <summary>
      /// 更改记录
      /// </summary>
      public string modemp
      {
          // modemp is named 更改记录 but is a single string. Each assignment replaces the whole value,
          // so a change history has to be built up by the caller.
          get { return _modemp; }
          set { _modemp = value; }
      }
      /// <summary>
      /// 最后修改时间
      /// </summary>
      public DateTime? moddate
      {
          get { return _moddate; }
          set { _moddate = value; }
      }
      /// <summary>
      /// 客户订单人
      /// </summary>
      public string buyer_name
      {
          get { return _buyer_name; }
          set { _buyer_name = value; }
      }
      /// <summary>
      /// 客户订单人电话
      /// </summary>
      public string buyer_tele
      {
          get { return _buyer_tele; }
          set { _buyer_tele = value; }
      }
      /// <summary>
      /// 要求交货日期
      /// </summary>
      public DateTime? requiredate
      {
          get { return _requiredate; }
          set { _requiredate = value; }
      }
      /// <summary>
      /// 备用1
      /// </summary>
      public string temp1
      {
          // temp1 to temp6 are free string slots with no meaning fixed in this class. Reading one
          // means knowing what the calling code stores there.
          get { return _temp1; }
          set { _temp1 = value; }
      }
      /// <summary>
      /// 备用2
      /// </summary>
      public string temp2
      {
          get { return _temp2; }
          set { _temp2 = value; }
      }
      /// <summary>
      /// 备用3
      /// </summary>
      public string temp3
      {
          get { return _temp3; }
          set { _temp3 = value; }
      }
      /// <summary>
      /// 备用4
      /// </summary>
      public string temp4
      {
          get { return _temp4; }
          set { _temp4 = value; }
      }
      /// <summary>
      /// 备用5
      /// </summary>
      public string temp5
      {
          get { return _temp5; }
          set { _temp5 = value; }
      }
      /// <summary>
      /// 备用6
      /// </summary>
      public string temp6
      {
          get { return _temp6; }
          set { _temp6 = value; }
      }

      /// <summary>
      /// 确定价格
      /// </summary>
      public string price_emp
      {
          get { return _price_emp; }
          set { _price_emp = value; }
      }
      /// <summary>
      /// 确定交期
      /// </summary>
      public string outmx_emp
      {
          get { return _outmx_emp; }
          set { _outmx_emp = value; }
      }
      /// <summary>
      /// 回复日期
      /// </summary>
      public DateTime? replyrqdate
      {
          get { return _replyrqdate; }
          set { _replyrqdate = value; }
      }
      /// <summary>
      /// 确认人
      /// </summary>
      public string confirmemp
      {
          get { return _confirmemp; }
          set { _confirmemp = value; }
      }
      /// <summary>
      /// 确认日期
      /// </summary>
      public DateTime? confirmdate
      {
          get { return _confirmdate; }
          set { _confirmdate = value; }
      }
      /// <summary>
      /// 订单状态 
      /// </summary>
      public int? status
      {
          // status and status_ori are independent fields. Setting status never updates status_ori,
          // so keeping the original status is up to the caller.
          get { return _status; }
          set { _status = value; }
      }
      /// <summary>
      /// 订单状态原始
      /// </summary>
      public int? status_ori
      {
          get { return _status_ori; }
          set { _status_ori = value; }
      }

      /// <summary>
      /// 委托单号
      /// </summary>
      public string taskcode
      {
          get { return _taskcode; }
          set { _taskcode = value; }
      }
      /// <summary>
      /// 出库单号
      /// </summary>
      public string outwarecode
      {
          get { return _outwarecode; }
          set { _outwarecode = value; }
      }

      /// <summary>
      /// 取消约定日期原因
      /// </summary>
      public string replydscrp
      {
          get { return _replydscrp; }
          set { _replydscrp = value; }
      }
      /// <summary>
      /// 约定日期取消日期
      /// </summary>
      public DateTime? replydate
      {
          get { return _replydate; }
          set { _replydate = value; }
      }
      /// <summary>
      /// 客户ID
      /// </summary>
      public string cuscode
      {
          // cuscode is a string even though its comment says 客户ID. Do not assume it equals cusid
          // converted to text.
          get { return _cuscode; }
          set { _cuscode = value; }
      }
      /// <summary>
      /// 客户名
      /// </summary>
      public string cusname
      {
          get { return _cusname; }
          set { _cusname = value; }
      }

      /// <summary>
      /// 状态 1 未下单 2 已下单
      /// </summary>
      public int? fstatus
      {
          // Only 1 and 2 are documented. The setter also accepts null, 0 and any other int without
          // complaint.
          get { return _fstatus; }
          set { _fstatus = value; }
      }

      /// <summary>
      /// 委外标志
      /// </summary>
      public int? ifexcelerr
      {
          // ifexcelerr is documented as the 委外 flag, despite its name. Like the other int? flags,
          // null is a distinct state from 0.
          get { return _ifexcelerr; }
          set { _ifexcelerr = value; }
      }

      /// <summary>
      /// 是否下达数据库
      /// </summary>
      public int? ifdown
      {
          // ifdown and ifback are int? flags. null, 0 and 1 are three different values, so tests
          // such as == 1 treat null as not set.
          get { return _ifdown; }
          set { _ifdown = value; }
      }
     

      /// <summary>
      /// 是否从数据库返回
      /// </summary>
      public int? ifback     
      {
          get { return _ifback; }
          set { _ifback = value; }
      }


      /// <summary>
      /// 操作日志
      /// </summary>
      public string oplog
      {
          // oplog is one string that each assignment overwrites completely. To append, read it,
          // concatenate, then write it back.
          get { return _oplog; }
          set { _oplog = value; }
      }



      /// <summary>
      /// 关联任务单
      /// </summary>      
      public string taskrelcode
      {
          get { return _taskrelcode; }
          set { _taskrelcode = value; }
      }


      /// <summary>
      /// 申请取消
      /// </summary>
      public int? requestStop
      {
          // requestStop only records a request. Nothing in this class changes status when it is
          // set.
          get { return _requestStop; }
          set { _requestStop = value; }
      }
      /// <summary>
      /// erp用户
      /// </summary>
      public string erpuser
      {
          get { return _erpuser; }
          set { _erpuser = value; }
      }



      /// <summary>
      /// 返回次数
      /// </summary>
      public int? returnCnt
      {
          // returnCnt is an int? and is never incremented here. Adding 1 to a null value stays
          // null, so initialise it first.
          get { return _returnCnt; }
          set { _returnCnt = value; }
      }
      /// <summary>
      /// 返回日期
      /// </summary>
      public DateTime? returnDate
      {
          get { return _returnDate; }
          set { _returnDate = value; }
      }


      /// <summary>
      /// erp确认人员
      /// </summary>
      public string erpConfirmEmp
      {
          get { return _erpConfirmEmp; }
          set { _erpConfirmEmp = value; }
      }
      /// <summary>
      /// erp确认日期
      /// </summary>
      public DateTime? erpConfirmDate
      {
          get { return _erpConfirmDate; }
          set { _erpConfirmDate = value; }
      }

      /// <summary>
      /// 明细确认人员
      /// </summary>
      public string mxConfirmEmp
      {
          get { return _mxConfirmEmp; }
          set { _mxConfirmEmp = value; }
      }
      /// <summary>
      /// 明细确认日期
      /// </summary>
      public DateTime? mxConfirmDate
      {
          get { return _mxConfirmDate; }
          set { _mxConfirmDate = value; }
      }

      /// <summary>
      /// 收款确认人员
      /// </summary>
      public string payConfirmEmp
      {
          get { return _payConfirmEmp; }
          set { _payConfirmEmp = value; }
      }
      /// <summary>
      /// 收款确认日期
      /// </summary>
      public DateTime? payConfirmDate
      {
          get { return _payConfirmDate; }
          set { _payConfirmDate= value; }
      }


      /// <summary>
      /// 出货明细确认日期
      /// </summary>
      public DateTime? outmx_date
      {
          get { return _outmx_date; }
          set { _outmx_date = value; }
      }

      /// <summary>
      /// 同合团队人员
      /// </summary>
      public string mxThEmp
      {
          get { return _mxThEmp; }
          set { _mxThEmp = value; }
      }



      /// <summary>
      ///  约定日期确认人员
      /// </summary>
      public string rqdateEmp
      {
          get { return _rqdateEmp; }
          set { _rqdateEmp = value; }
      }
      /// <summary>
      /// 约定日期确认时间
      /// </summary>
      public DateTime? rqdateDate
      {
          get { return _rqdateDate; }
          set { _rqdateDate = value; }
      }

      /// <summary>
      /// 出货明细确认人员
      /// </summary>
      public string inwareEmp
      {
          get { return _inwareEmp; }
          set { _inwareEmp = value; }
      }
      /// <summary>
      /// 出货明细确认时间
      /// </summary>
      public DateTime? inwareDate
      {
          get { return _inwareDate; }
          set { _inwareDate = value; }
      }

      /// <summary>
      /// 审核
      /// </summary>
      public string outwareEmp
      {
          get { return _outwareEmp; }
          set { _outwareEmp = value; }
      }
      /// <summary>
      ///  审核日期
      /// </summary>
      public DateTime? outwaredate
      {
          get { return _outwaredate; }
          set { _outwaredate = value; }
      }



      /// <summary>
      ///rqdate确认
      /// </summary>
      public string rqdateConfirmEmp
      {
          get { return _rqdateConfirmEmp; }
          set { _rqdateConfirmEmp = value; }
      }
      /// <summary>
      /// rateconfirm
      /// </summary>
      public DateTime? rqdateConfirmDate
      {
          get { return _rqdateConfirmDate; }
          set { _rqdateConfirmDate = value; }
      }




      /// <summary>
      /// 临时售价
      /// </summary>
      public decimal price_ls
      {
          // price_ls and price_jm are non-nullable decimals, so an unpriced Task reads 0m. TaskFJ
          // uses decimal? for the same names, so a value copied from TaskFJ needs a null check or
          // GetValueOrDefault().
          get { return _price_ls; }
          set { _price_ls = value; }
      }
      /// <summary>
      /// 临时加工费
      /// </summary>
      public decimal price_jm
      {
          get { return _price_jm; }
          set { _price_jm = value; }
      }

  }
}
