using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    /// <summary>
    /// 更新供货单停工数
    /// </summary>
    /// <returns>更新结果</returns>
    public sealed class UpdateTaskmxStopqtyRequest : ITokenRequest<UpdateTaskmxStopqtyResponse>
    {
        /// <summary>
        /// 登录凭证
        /// </summary>
        public string token { get; set; }
        /// <summary>
        /// 供货单编号
        /// </summary>
        public string tid { get; set; }
        /// <summary>
        /// 供货单子单ERP内码
        /// </summary>
        public int printid { get; set; }
        /// <summary>
        /// 停工单数
        /// </summary>
        public decimal stopqty { get; set; }
        /// <summary>
        /// 停工原因
        /// </summary>
        public string reason { get; set; }
        /// <summary>
        /// ERP业务员编码
        /// </summary>
        public string opemp { get; set; }
        public string GetApiName()
        {
            // Must match the server's API name; tid, printid, stopqty and reason identify the
            // sub-order and record the stop quantity and why.
            return "UpdateTaskmxStopqty";
        }
    }
    /// <summary>
    /// Carries no fields beyond the shared response base.
    /// </summary>
    public sealed class UpdateTaskmxStopqtyResponse : LJResponse
    {
       
    }
}
