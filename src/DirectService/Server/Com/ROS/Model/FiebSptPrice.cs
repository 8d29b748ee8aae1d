/*
 * Holds one bill header as a mutable record whose properties each store and return a private field
 * with no validation. SerialNum and Complete are non-nullable and always hold a value, defaulting
 * to the Guid default and 0, while every other field starts as null.
 */
using System;
namespace DirectService.Server.Com.ROS.Model
{
	/// <summary>
	/// FiebSptPrice:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
    public sealed class FiebSptPrice
    {
        public FiebSptPrice()
        { }
        #region Model
        private string _billcode;
        private DateTime? _billdate;
        private string _inrep;
        private string _dscrp;
        private string _moneyname;
        private string _opemp;
        private DateTime? _opdate;
        /// <summary>
        /// confirmuser and confirmtime use fields separate from the ConfirmUser and ConfirmTime
        /// fields below. The names differ only in case, so these are distinct properties, and a
        /// value written to one pair is not seen through the other.
        /// </summary>
        private string _confirmuser;
        private DateTime? _confirmtime;
        private DateTime? _requiredate;
        private Guid _SerialNum;
        private int _Complete;
        private string _AddUser;
        private DateTime? _AddTime;
        /// <summary>
        /// AddTime, SendTime and ConfirmTime are independent nullable dates, and no order among
        /// them is checked.
        /// </summary>
        private DateTime? _SendTime;
        private DateTime? _ConfirmTime;
        private string _ConfirmUser;
        private string _RelatedCode;
        private string _comname;
		public string billcode
		{
			set{ _billcode=value;}
			get{return _billcode;}
		}
		public DateTime? billdate
		{
			set{ _billdate=value;}
			get{return _billdate;}
		}
		public string inrep
		{
			set{ _inrep=value;}
			get{return _inrep;}
		}
		public string dscrp
		{
			set{ _dscrp=value;}
			get{return _dscrp;}
		}
		public string moneyname
		{
			set{ _moneyname=value;}
			get{return _moneyname;}
		}
		public string opemp
		{
			set{ _opemp=value;}
			get{return _opemp;}
		}
		public DateTime? opdate
		{
			set{ _opdate=value;}
			get{return _opdate;}
		}
		public string confirmuser
		{
			set{ _confirmuser=value;}
			get{return _confirmuser;}
		}
		public DateTime? confirmtime
		{
			set{ _confirmtime=value;}
			get{return _confirmtime;}
		}
		public DateTime? requiredate
		{
			set{ _requiredate=value;}
			get{return _requiredate;}
		}
		public Guid SerialNum
		{
			set{ _SerialNum=value;}
			get{return _SerialNum;}
		}
		public int Complete
		{
			set{ _Complete=value;}
			get{return _Complete;}
		}
		public string AddUser
		{
			set{ _AddUser=value;}
			get{return _AddUser;}
		}
		public DateTime? AddTime
		{
			set{ _AddTime=value;}
			get{return _AddTime;}
		}
		public DateTime? SendTime
		{
			set{ _SendTime=value;}
			get{return _SendTime;}
		}
		public DateTime? ConfirmTime
		{
			set{ _ConfirmTime=value;}
			get{return _ConfirmTime;}
		}
		public string ConfirmUser
		{
			set{ _ConfirmUser=value;}
			get{return _ConfirmUser;}
		}
		public string RelatedCode
		{
			set{ _RelatedCode=value;}
			get{return _RelatedCode;}
		}
		public string comname
		{
			set{ _comname=value;}
			get{return _comname;}
		}
        /// <summary>
        /// simplename is declared after the other properties but works like them: it starts as null
        /// and is stored as given.
        /// </summary>
        private string _simplename;
        public string simplename
        {
            set { _simplename = value; }
            get { return _simplename; }
        }
        #endregion Model

    }
}
