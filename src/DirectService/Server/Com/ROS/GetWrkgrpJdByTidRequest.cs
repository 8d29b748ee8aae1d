/*
 * Request and response pair for the GetWrkgrpJdByTid call. A token and the document number tid go
 * out. The response brings back two lists for the same task: its production groups in jds, and its
 * detail rows in mxs.
 */
using System.Collections.Generic;

namespace DirectService.Server.Com.ROS
{
    /// <summary>
    /// [获取任务单生产组数据]请求参数
    /// </summary>
    public sealed class GetWrkgrpJdByTidRequest : ITokenRequest<GetWrkgrpJdByTidResponse>
    {
        public string token { get; set; }
        /// <summary>
        /// 单据编号
        /// </summary>
        public string tid { get; set; }
        /// <summary>
        /// The same fixed name is returned on every call, whatever the token or tid.
        /// </summary>
        public string GetApiName() { return "GetWrkgrpJdByTid"; }
    }

    /// <summary>
    /// [获取任务单生产组数据]返回数据
    /// </summary>
    public sealed class GetWrkgrpJdByTidResponse : TelteVel.Net.SPI.Com.LJResponse
    {
        /// <summary>
        /// 任务单的生产组列表
        /// </summary>
        public List<DirectService.Server.Com.ROS.Model.FxWrkgrpJd> jds { get; set; }
        /// <summary>
        /// 任务单的明细列表(返回面是t_sat的分录编号&id分组结果)
        /// </summary>
        public List<DirectService.Server.Com.ROS.Model.FxSaletaskmx> mxs { get; set; }
    }
}
