/*
 * Request for DelTask that takes a list of task ids under one token, so several tasks go in a
 * single call. DelTaskResponse carries only error fields.
 */
using System.Collections.Generic;
using TelteVel.Net.SPI.Com;

namespace Norlatro.Com
{
    /// <summary>
    /// 删除改单任务
    /// </summary>
    public sealed class DelTaskRequest: ITokenRequest<DelTaskResponse>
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
        /// The list starts as null, and duplicates are not removed here.
        /// </summary>
        List<int> _taskids;
        /// <summary>
        /// 任务编号
        /// </summary>
        public List<int> taskids
        {
            get { return _taskids; }
            set { _taskids = value; }
        }

        public string GetApiName()
        {
            return "DelTask";
        }
    }
}
