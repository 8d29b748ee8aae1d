/*
 * Request for EditCdSaletaskReplyrqdate that sets a new date on one task. It names the task by id
 * and the operator who made the change, under a token.
 */
using System;
using TelteVel.Net.SPI.Com;

namespace Norlatro.Com
{
    /// <summary>
    /// 修改改单任务的复板日期
    /// </summary>
    public sealed class EditCdSaletaskReplyrqdateRequest : ITokenRequest<EditCdSaletaskReplyrqdateResponse>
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

        int _taskid;
        /// <summary>
        /// 任务序号
        /// </summary>
        public int taskid
        {
            get { return _taskid; }
            set { _taskid = value; }
        }

        /// <summary>
        /// Unlike the nullable date in AddTaskRequest, this is a plain DateTime, so a request whose
        /// date is never set carries DateTime.MinValue rather than no date.
        /// </summary>
        DateTime _replyrqdate;
        /// <summary>
        /// 复板日期
        /// </summary>
        public DateTime replyrqdate
        {
            get { return _replyrqdate; }
            set { _replyrqdate = value; }
        }

        string _opemp;
        /// <summary>
        /// 操作员名称
        /// </summary>
        public string opemp
        {
            get { return _opemp; }
            set { _opemp = value; }
        }
        public string GetApiName()
        {
            return "EditCdSaletaskReplyrqdate";
        }
    }
}
