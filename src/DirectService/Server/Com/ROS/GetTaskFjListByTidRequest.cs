/*
 * Request and response pair for the GetTaskFjListByTid call. The request gives its call name as a
 * fixed string and sends a token plus the document number tid. The response returns the task's
 * attachment records as a list.
 */
using System.Collections.Generic;

namespace DirectService.Server.Com.ROS
{
    /// <summary>
    /// [获取任务单附件数据列表]请求参数
    /// </summary>
    public sealed class GetTaskFjListByTidRequest : ITokenRequest<GetTaskFjListByTidResponse>
    {
        public string token { get; set; }
        /// <summary>
        /// 单据编号
        /// </summary>
        public string tid { get; set; }
        public string GetApiName() { return "GetTaskFjListByTid"; }
    }

    /// <summary>
    /// [获取任务单附件数据列表]返回数据
    /// </summary>
    public sealed class GetTaskFjListByTidResponse : TelteVel.Net.SPI.Com.LJResponse
    {
        public List<DirectService.Server.Com.ROS.Model.FxSaletaskFj> list { get; set; }
    }
}
