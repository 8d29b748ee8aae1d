/*
 * Request for ClrTaskcode that names a single task by its int id under a token. The paired
 * response adds nothing to the inherited error fields.
 */
using Norlatro.Com.Model;
using TelteVel.Net.SPI.Com;

namespace Norlatro.Com
{
    /// <summary>
    /// 清除任务索引
    /// </summary>
    public sealed class ClrTaskcodeRequest : ITokenRequest<ClrTaskcodeResponse>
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
        /// An unset taskid is 0, not null.
        /// </summary>
        int _taskid;
        /// <summary>
        /// 任务id
        /// </summary>
        public int taskid
        {
            get { return _taskid; }
            set { _taskid = value; }
        }

        public string GetApiName()
        {
            return "ClrTaskcode";
        }
    }
}
