/*
 * Holds one quote header as a mutable record: each private field backs one public property whose
 * setter stores the value unchanged and whose getter returns it, with no validation or cross-field
 * rules. Most value fields are nullable, so a missing value can be carried as null, while
 * serialnum and Complete are not nullable and always hold a value.
 */
using System;
namespace DirectService.Server.Com.ROS.Model
{
	/// <summary>
	/// FiebQuote:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
    public sealed class FiebQuote
    {
        /// <summary>
        /// The empty constructor leaves every field at its type default, so a new instance reads
        /// null for each nullable and string property, 0 for Complete, and the default Guid for
        /// serialnum until they are assigned.
        /// </summary>
        public FiebQuote()
        { }
        #region Model
        private Guid _serialnum;
        private int? _scid;
        private int? _quoteid;
        private string _quotecode;
        private int? _cusid;
        private DateTime? _quotedate;
        private string _assign_emp;
        private string _relcode;
        private string _dscrp;
        private string _opemp;
        private DateTime? _opdate;
        private string _moneyname;
        private int? _flag;
        private string _fiebrelcode;
        /// <summary>
        /// ConfirmTime and ConfirmUser are set independently and nothing here keeps them
        /// consistent, so a time may be present without a user or the reverse.
        /// </summary>
        private DateTime? _ConfirmTime;
        private string _ConfirmUser;
        private string _comname;
        private int _Complete;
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
		public string quotecode
		{
			set{ _quotecode=value;}
			get{return _quotecode;}
		}
		public int? cusid
		{
			set{ _cusid=value;}
			get{return _cusid;}
		}
		public DateTime? quotedate
		{
			set{ _quotedate=value;}
			get{return _quotedate;}
		}
        /// <summary>
        /// 业务员
        /// </summary>
		public string assign_emp
		{
			set{ _assign_emp=value;}
			get{return _assign_emp;}
		}
		public string relcode
		{
			set{ _relcode=value;}
			get{return _relcode;}
		}
        /// <summary>
        /// 备注
        /// </summary>
		public string dscrp
		{
			set{ _dscrp=value;}
			get{return _dscrp;}
		}
        /// <summary>
        /// 操作员
        /// </summary>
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
		public string moneyname
		{
			set{ _moneyname=value;}
			get{return _moneyname;}
		}
		public int? flag
		{
			set{ _flag=value;}
			get{return _flag;}
		}
		public string fiebrelcode
		{
			set{ _fiebrelcode=value;}
			get{return _fiebrelcode;}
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
		public string comname
		{
			set{ _comname=value;}
			get{return _comname;}
		}
		/// <summary>
		/// Complete accepts any int, because the setter enforces no range of allowed values.
		/// </summary>
		public int Complete
		{
			set{ _Complete=value;}
			get{return _Complete;}
		}
        #endregion Model

    }
}
