using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;
using System.Collections.Generic;

namespace DirectService.Server.Com.ROS
{
    /// <summary>
    /// 购物车转供货单请求
    /// </summary>
    /// <returns>设置结果</returns>
    public sealed class ShopcartToBuytaskRequest : ITokenRequest<ShopcartToBuytaskResponse>
    {
        /// <summary>
        /// Sptcomid is the ERP customer key the cart lines are converted for.
        /// </summary>
        public string token { get; set; }
        /// <summary>
        /// ERP客户内码
        /// </summary>
        public int Sptcomid { get; set; }
        /// <summary>
        /// 购物车清单
        /// </summary>
        public List<FxSaletaskmx> List { get; set; }
        public string GetApiName()
        {
            // Must match the server's API name exactly; changing it breaks the conversion call.
            return "ShopcartToBuytask";
        }
    }
    /// <summary>
    /// 购物车转供货单返回
    /// </summary>
    public sealed class ShopcartToBuytaskResponse : LJResponse
    {
        /// <summary>
        /// ERP供货单内码
        /// </summary>
        public int Taskid { get; set; }
        /// <summary>
        /// ERP供货单编码
        /// </summary>
        public string Tid { get; set; }
    }
}
