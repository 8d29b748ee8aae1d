/*
 * Holds one record with validity dates, withdrawal details, an attached file as raw bytes and
 * sending metadata, each exposed through a property that stores and returns its private field
 * without checks. sptid, flag and Status are non-nullable ints that start at 0, while the other
 * fields, apart from serialnum, are nullable or reference types that start as null.
 */
using System;
namespace DirectService.Server.Com.ROS.Model
{
	/// <summary>
	/// Model:FiebRpMstpay
	/// </summary>
    public sealed class FiebRpMstpay
    {
        public FiebRpMstpay()
        { }
        #region Model
        private Guid _serialnum;
        private int _sptid;
        /// <summary>
        /// effectDateA and effectDateZ are stored independently, so nothing here guarantees that
        /// the first is before the second or that either one is set.
        /// </summary>
        private DateTime? _effectDatea;
        private DateTime? _effectDateZ;
        private int _flag;
        private string _opemp;
        private DateTime? _opdate;
        private string _withdrawEmp;
        private DateTime? _withdrawDate;
        private string _filename;
        private string _extension;
        private byte[] _report;
        /// <summary>
        /// _SerialNum is a field separate from _serialnum, and C# names are case-sensitive, so the
        /// properties serialnum and SerialNum are two distinct members: setting one never changes
        /// the other.
        /// </summary>
        private Guid? _SerialNum;
        private string _SendSCcode;
        private string _AddUser;
        private DateTime? _AddTime;
        private string _Summary;
        private string _Postscript;
        private string _Remark;
        private int _Status;
        private string _comname;
		public Guid serialnum
		{
			set{ _serialnum=value;}
			get{return _serialnum;}
		}
		public int sptid
		{
			set{ _sptid=value;}
			get{return _sptid;}
		}
		public DateTime? effectDateA
		{
			set{ _effectDatea=value;}
			get{return _effectDatea;}
		}
		public DateTime? effectDateZ
		{
			set{ _effectDateZ=value;}
			get{return _effectDateZ;}
		}
		public int flag
		{
			set{ _flag=value;}
			get{return _flag;}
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
		public string withdrawEmp
		{
			set{ _withdrawEmp=value;}
			get{return _withdrawEmp;}
		}
		public DateTime? withdrawDate
		{
			set{ _withdrawDate=value;}
			get{return _withdrawDate;}
		}
        /// <summary>
        /// 文件名（为空则为默认文件）
        /// </summary>
		public string filename
		{
			set{ _filename=value;}
			get{return _filename;}
		}
		public string extension
		{
			set{ _extension=value;}
			get{return _extension;}
		}
		/// <summary>
		/// The setter keeps the array reference it is given and the getter returns that same array,
		/// so edits made through either side after assignment are visible in this instance.
		/// </summary>
		public byte[] report
		{
			set{ _report=value;}
			get{return _report;}
		}
		public Guid? SerialNum
		{
			set{ _SerialNum=value;}
			get{return _SerialNum;}
		}
		public string SendSCcode
		{
			set{ _SendSCcode=value;}
			get{return _SendSCcode;}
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
		public string Summary
		{
			set{ _Summary=value;}
			get{return _Summary;}
		}
		public string Postscript
		{
			set{ _Postscript=value;}
			get{return _Postscript;}
		}
		public string Remark
		{
			set{ _Remark=value;}
			get{return _Remark;}
		}
        /// <summary>
        /// 状态
        /// </summary>
		public int Status
		{
			set{ _Status=value;}
			get{return _Status;}
		}
		public string comname
		{
			set{ _comname=value;}
			get{return _comname;}
		}
        #endregion Model

    }
}
