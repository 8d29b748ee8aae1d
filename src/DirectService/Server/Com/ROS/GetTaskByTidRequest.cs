/*
 * Request and response pair for the GetTaskByTid call. The request carries a token and the
 * document number tid, and the response adds a single task object to the base response.
 */
namespace DirectService.Server.Com.ROS
{
    /// <summary>
    /// [获取任务单主数据]请求参数
    /// </summary>
    public sealed class GetTaskByTidRequest : ITokenRequest<GetTaskByTidResponse>
    {
        public string token { get; set; }
        /// <summary>
        /// 单据编号
        /// </summary>
        public string tid { get; set; }
        public string GetApiName() { return "GetTaskByTid"; }
    }

    /// <summary>
    /// [获取任务单主数据]返回数据
    /// </summary>
    public sealed class GetTaskByTidResponse : TelteVel.Net.SPI.Com.LJResponse
    {
        public DirectService.Server.Com.ROS.Model.FxSaletask task { get; set; }
    }
}
