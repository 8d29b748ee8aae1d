/*
 * Two mutable data holders describe an internal mail message: LjmailMsg holds the header (sender,
 * subject, body, times, read and send flags, and a link to a related form through reltype and
 * relid), and LjmailMsgMx holds one recipient row. The header has no collection of rows, so a row
 * is tied to its message only by the msgid the caller sets on it. All properties read and write a
 * backing field, with no validation and no defaults beyond those of the language.
 */
using System;

namespace DirectService.Server.Com.ROS.Model
{
    /// <summary>
    /// 实体类。
    /// </summary>
    public sealed class LjmailMsg
    {
       /// <summary>
       /// msgid is a non-nullable int here but int? on LjmailMsgMx, so a new header reports 0 while
       /// a new recipient row reports null.
       /// </summary>
       private int _msgid; 
       private string _sendcomname; 
       private string _sendempname; 
       private string _subject; 
       /// <summary>
       /// sendtime, opdate and moddate are nullable, so each stays null until it is set.
       /// </summary>
       private DateTime? _sendtime; 
       private int _ifread; 
       private int _boxid; 
       private int _sendcomid; 
       private int _sendempid; 
       /// <summary>
       /// sendflag defaults to 0, which its property comment lists as not sent; ifread also starts
       /// at 0.
       /// </summary>
       private int _sendflag; 
       private string _opemp; 
       private DateTime? _opdate; 
       private string _modemp; 
       private DateTime? _moddate; 
       /// <summary>
       /// htmlbody is stored as a raw string; nothing here escapes, parses or checks the HTML.
       /// </summary>
       private string _htmlbody; 
       /// <summary>
       /// reltype and relid are set independently and both default to 0, so a caller must set them
       /// together for the link to a related form to be complete.
       /// </summary>
       private int _reltype; 
       private int _relid; 
       private string _ljmail; 
       /// <summary>
       /// serialnum is a nullable Guid, so a message without one reports null rather than
       /// Guid.Empty.
       /// </summary>
       private Guid? _serialnum; 
       private string _CusName; 
       private string _comname; 
       /// <summary>
       /// subjectmin is stored apart from subject and is never derived from it here, so the two can
       /// differ unless the caller keeps them in step.
       /// </summary>
       private string _subjectmin;
        /// <summary>
		/// 邮件ID
		/// </summary>
		public int msgid
		{
		    get {  return this._msgid; }
		    set { this._msgid = value; }
		}
        /// <summary>
		/// 发件人单位名称
		/// </summary>
		public string sendcomname
		{
		    get {  return this._sendcomname; }
		    set { this._sendcomname = value; }
		}
        /// <summary>
		/// 发件人称谓
		/// </summary>
		public string sendempname
		{
		    get {  return this._sendempname; }
		    set { this._sendempname = value; }
		}
        /// <summary>
		/// 邮件主题
		/// </summary>
		public string subject
		{
		    get {  return this._subject; }
		    set { this._subject = value; }
		}
        /// <summary>
		/// 发件时间
		/// </summary>
		public DateTime? sendtime
		{
		    get {  return this._sendtime; }
		    set { this._sendtime = value; }
		}
        /// <summary>
		/// 是否已读
		/// </summary>
		public int ifread
		{
		    get {  return this._ifread; }
		    set { this._ifread = value; }
		}
        /// <summary>
		/// 所在邮箱id
		/// </summary>
		public int boxid
		{
		    get {  return this._boxid; }
		    set { this._boxid = value; }
		}
        /// <summary>
		/// 发件人公司id
		/// </summary>
		public int sendcomid
		{
		    get {  return this._sendcomid; }
		    set { this._sendcomid = value; }
		}
        /// <summary>
		/// 发件人员工id
		/// </summary>
		public int sendempid
		{
		    get {  return this._sendempid; }
		    set { this._sendempid = value; }
		}
        /// <summary>
		/// 发送人（发件箱）0未发送 1已发送
		/// </summary>
		public int sendflag
		{
		    get {  return this._sendflag; }
		    set { this._sendflag = value; }
		}
        /// <summary>
		/// 记录人（登入账号）
		/// </summary>
		public string opemp
		{
		    get {  return this._opemp; }
		    set { this._opemp = value; }
		}
        /// <summary>
		/// 记录日期（登入时间）
		/// </summary>
		public DateTime? opdate
		{
		    get {  return this._opdate; }
		    set { this._opdate = value; }
		}
        /// <summary>
		/// 修改人（读取人员账号）
		/// </summary>
		public string modemp
		{
		    get {  return this._modemp; }
		    set { this._modemp = value; }
		}
        /// <summary>
		/// 修改日期（读取日期）
		/// </summary>
		public DateTime? moddate
		{
		    get {  return this._moddate; }
		    set { this._moddate = value; }
		}
        /// <summary>
		/// 邮件正文格式是html
		/// </summary>
		public string htmlbody
		{
		    get {  return this._htmlbody; }
		    set { this._htmlbody = value; }
		}
        /// <summary>
		/// 关联表单类型
		/// </summary>
		public int reltype
		{
		    get {  return this._reltype; }
		    set { this._reltype = value; }
		}
        /// <summary>
		/// 关联表单主键
		/// </summary>
		public int relid
		{
		    get {  return this._relid; }
		    set { this._relid = value; }
		}
        /// <summary>
		/// 邮箱字段，应对邮箱接受人多于系统的情况
		/// </summary>
		public string ljmail
		{
		    get {  return this._ljmail; }
		    set { this._ljmail = value; }
		}
        /// <summary>
		/// 关联流水号模糊查询lj_line_msg.subject
		/// </summary>
		public Guid? serialnum
		{
		    get {  return this._serialnum; }
		    set { this._serialnum = value; }
		}
        /// <summary>
		/// 客户端独占:发送客服拼接好的客户信息
		/// </summary>
		public string CusName
		{
		    get {  return this._CusName; }
		    set { this._CusName = value; }
		}
        /// <summary>
		/// 客户端独占:带单位会话模块
		/// </summary>
		public string comname
		{
		    get {  return this._comname; }
		    set { this._comname = value; }
		}

        /// <summary>
        /// 邮件缩略
        /// </summary>
        
        public string subjectmin
        {
            get { return this._subjectmin; }
            set { this._subjectmin = value; }
        }

    }
    /// <summary>
    /// 实体类。
    /// </summary>
    public sealed class LjmailMsgMx 
    {
       /// <summary>
       /// Every field on the recipient row is nullable, ifread included, so a partly filled row
       /// reports null for anything not set.
       /// </summary>
       private int? _msgid; 
       private int? _printid; 
       /// <summary>
       /// The property comments give comid and empid a special meaning for 0, which is a different
       /// state from null on these int? fields.
       /// </summary>
       private int? _comid; 
       private string _comname; 
       private int? _empid; 
       private string _empname; 
       /// <summary>
       /// reltype, relid and ljmail are repeated on each row as separate values; nothing copies
       /// them from the header's own fields.
       /// </summary>
       private int? _reltype; 
       private int? _relid; 
       private string _ljmail; 
       private int? _ifread;
        /// <summary>
		/// 邮件ID
		/// </summary>
		public int? msgid
		{
		    get {  return this._msgid; }
		    set { this._msgid = value; }
		}
        /// <summary>
		/// 插入序号
		/// </summary>
		public int? printid
		{
		    get {  return this._printid; }
		    set { this._printid = value; }
		}
        /// <summary>
		/// 收件人公司id=0 lj_common表中的非正式往来单位comid
		/// </summary>
		public int? comid
		{
		    get {  return this._comid; }
		    set { this._comid = value; }
		}
        /// <summary>
		/// 收件人公司
		/// </summary>
		public string comname
		{
		    get {  return this._comname; }
		    set { this._comname = value; }
		}
        /// <summary>
		/// 收件人员工id=0 lj_common表中的非正式往来单位联系人
		/// </summary>
		public int? empid
		{
		    get {  return this._empid; }
		    set { this._empid = value; }
		}
        /// <summary>
		/// 收件人员工
		/// </summary>
		public string empname
		{
		    get {  return this._empname; }
		    set { this._empname = value; }
		}
        /// <summary>
		/// 关联表单类型
		/// </summary>
		public int? reltype
		{
		    get {  return this._reltype; }
		    set { this._reltype = value; }
		}
        /// <summary>
		/// 关联表单主键
		/// </summary>
		public int? relid
		{
		    get {  return this._relid; }
		    set { this._relid = value; }
		}
        /// <summary>
		/// 邮箱字段，应对邮箱接受人多于系统的情况
		/// </summary>
		public string ljmail
		{
		    get {  return this._ljmail; }
		    set { this._ljmail = value; }
		}
        /// <summary>
		/// 是否已读
		/// </summary>
		public int? ifread
		{
		    get {  return this._ifread; }
		    set { this._ifread = value; }
		}
    }
}
