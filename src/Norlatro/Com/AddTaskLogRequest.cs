/*
 * Carries one log entry for a task to the AddTaskLog call: the token, the task number, the
 * operator, a caller-defined log type and the text. Every member is a plain get/set pair with no
 * checks, so any value, including null, is kept exactly as given.
 */
using TelteVel.Net.SPI.Com;

namespace Norlatro.Com
{
    /// <summary>
    /// 添加改单日志请求
    /// </summary>
    public sealed class AddTaskLogRequest : ITokenRequest<AddTaskLogResponse>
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

        /// <summary>
        /// taskid is an int, so if it is never set it stays 0 rather than null.
        /// </summary>
        int _taskid;
        /// <summary>
        /// 任务序号
        /// </summary>
        public int taskid
        {
            get { return _taskid; }
            set { _taskid = value; }
        }

        string _opemp;
        /// <summary>
        /// 业务员
        /// </summary>
        public string opemp
        {
            get { return _opemp; }
            set { _opemp = value; }
        }

        string _msgtype;
        /// <summary>
        /// 日志类型，自行编码
        /// </summary>
        public string msgtype
        {
            get { return _msgtype; }
            set { _msgtype = value; }
        }


        string _logmsg;
        /// <summary>
        /// 日志内容
        /// </summary>
        public string logmsg
        {
            get { return _logmsg; }
            set { _logmsg = value; }
        }
        public string GetApiName()
        {
            return "AddTaskLog";
        }
    }
}
