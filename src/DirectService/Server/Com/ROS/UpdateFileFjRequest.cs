/*
 * Describes a token-bearing request that carries a list of FxFileFj attachments, an operator code
 * and an integer mode flag, and a response that returns a list of integer IDs.
 */
using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;
using System.Collections.Generic;

namespace DirectService.Server.Com.ROS
{
    /// <summary>
    /// 更新ERP图片和附件请求
    /// </summary>
    public sealed class UpdateFileFjRequest : ITokenRequest<UpdateFileFjResponse>
    {
        public string GetApiName()
        {
            return "UpdateFileFj";
        }
        public string token { get; set; }
        /// <summary>
        /// 附件列表
        /// </summary>
        public List<FxFileFj> fileFjs { get; set; }
        /// <summary>
        /// 操作人ERP编码,即业务员编码
        /// </summary>
        public string opemp { get; set; }
        /// <summary>
        /// 模式 1:接口发起,2:业务员发起
        /// </summary>
        public int mode { get; set; }
    }
    /// <summary>
    /// Unlike the other responses in this namespace, this one carries data: a List&lt;int&gt; named
    /// fileids, which is null unless assigned.
    /// </summary>
    public sealed class UpdateFileFjResponse : LJResponse
    {
        /// <summary>
        /// ERP图片或附件的后台ID
        /// </summary>
        public List<int> fileids { get; set; }
    }
}
