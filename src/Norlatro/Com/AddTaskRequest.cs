/*
 * Describes a change-order task to be created through the AddTask call. It holds the order number
 * or task id, consignee and buyer contact data, carrier details, a requested ship date, six spare
 * text fields, attachments and a confirmation flag. Every property is a plain get/set over a
 * private field, with no validation and no defaults beyond the language's own. The caller fills
 * the fields before handing the object on, and AddTaskResponse is the paired reply type.
 */
using System;
using System.Collections.Generic;
using Norlatro.Com.Model;
using TelteVel.Net.SPI.Com;

namespace Norlatro.Com
{
    /// <summary>
    /// 平台添加改单任务
    /// </summary>
    public sealed class AddTaskRequest: ITokenRequest<AddTaskResponse>
    {
        string _token;
        /// <summary>
        /// 访问令牌
        /// </summary>
        public string token
        {
            get { return _token; }
            set { _token = value; }
        }

        string _tid;
        /// <summary>
        /// 订单编号
        /// </summary>
        public string tid
        {
            get { return _tid; }
            set { _tid = value; }
        }

        string _cus_rep;
        /// <summary>
        /// 收货人
        /// </summary>
        public string cus_rep
        {
            get { return _cus_rep; }
            set { _cus_rep = value; }
        }
        string _cus_tele;
        /// <summary>
        /// 收货人手机
        /// </summary>
        public string cus_tele
        {
            get { return _cus_tele; }
            set { _cus_tele = value; }
        }
        string _cus_address;
        /// <summary>
        /// 收货地址
        /// </summary>
        public string cus_address
        {
            get { return _cus_address; }
            set { _cus_address = value; }
        }

        string _freight;
        /// <summary>
        /// 物流公司名称
        /// </summary>
        public string freight
        {
            get { return _freight; }
            set { _freight = value; }
        }

        string _freight_tele;
        /// <summary>
        /// 物流电话
        /// </summary>
        public string freight_tele
        {
            get { return _freight_tele; }
            set { _freight_tele = value; }
        }

        string _buyer_name;
        /// <summary>
        /// 买家名称
        /// </summary>
        public string buyer_name
        {
            get { return _buyer_name; }
            set { _buyer_name = value; }
        }

        string _buyer_tele;
        /// <summary>
        /// 买家电话
        /// </summary>
        public string buyer_tele
        {
            get { return _buyer_tele; }
            set { _buyer_tele = value; }
        }

        /// <summary>
        /// Nullable, so a missing date stays null instead of becoming DateTime.MinValue.
        /// </summary>
        DateTime? _requiredate;
        /// <summary>
        /// 要求发货日期
        /// </summary>
        public DateTime? requiredate
        {
            get { return _requiredate; }
            set { _requiredate = value; }
        }

        string _temp1;
        /// <summary>
        /// 备用字1
        /// </summary>
        public string temp1
        {
            get { return _temp1; }
            set { _temp1 = value; }
        }

        /// <summary>
        /// temp2 to temp6 have no comments of their own and work like temp1: free strings that stay
        /// null unless set.
        /// </summary>
        string _temp2;
        public string temp2
        {
            get { return _temp2; }
            set { _temp2 = value; }
        }

        string _temp3;
        public string temp3
        {
            get { return _temp3; }
            set { _temp3 = value; }
        }

        string _temp4;
        public string temp4
        {
            get { return _temp4; }
            set { _temp4 = value; }
        }

        string _temp5;
        public string temp5
        {
            get { return _temp5; }
            set { _temp5 = value; }
        }

        string _temp6;
        public string temp6
        {
            get { return _temp6; }
            set { _temp6 = value; }
        }

        /// <summary>
        /// The attachment list starts as null, not as an empty list, so readers must handle both
        /// cases.
        /// </summary>
        List<TaskFJ> _fjs;
        /// <summary>
        /// 附件
        /// </summary>
        public List<TaskFJ> fjs
        {
            get { return _fjs; }
            set { _fjs = value; }
        }

        /// <summary>
        /// An int field starts at 0, so a request whose confirm is never set carries the value
        /// documented as needing no confirmation.
        /// </summary>
        int _confirm;
        /// <summary>
        /// 是否需要平台确认
        /// 0-不需要，1-推送给平台并且已确认，2-需要确认，待确认
        /// </summary>
        public int confirm
        {
            get { return _confirm; }
            set { _confirm = value; }
        }

        /// <summary>
        /// 与订单编号二选一
        /// </summary>
        public int taskid
        {
            get { return _taskid; }
            set { _taskid = value; }
        }

        /// <summary>
        /// This backing field comes after its property, and member order has no effect in C#. If
        /// taskid is never set it is 0, and tid is the other way to identify the order.
        /// </summary>
        int _taskid;

        /// <summary>
        /// Returns the constant AddTask, whatever the fields hold.
        /// </summary>
        public string GetApiName()
        {
            return "AddTask";
        }
    }
}
