/*
 * Defines a token-bearing request that sends an operator code with a list of FxSaletaskmx detail
 * lines, plus a response adding nothing to LJResponse.
 */
using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;
using System.Collections.Generic;

namespace DirectService.Server.Com.ROS
{
    /// <summary>
    /// 更新供货单配送量请求
    /// </summary>
    /// <returns>更新结果</returns>
    public sealed class UpdateTaskmxOutqtyRequest : ITokenRequest<UpdateTaskmxOutqtyResponse>
    {
        /// <summary>
        /// 用户凭证
        /// </summary>
        public string token { get; set; }
        /// <summary>
        /// ERP业务员编码
        /// </summary>
        public string opemp { get; set; }
        /// <summary>
        /// 明细列表,无价格
        /// </summary>
        public List<FxSaletaskmx> list { get; set; }
        public string GetApiName()
        {
            // ShopcartToBuytaskRequest sends the same FxSaletaskmx line type, so this name tells
            // the two operations on such lists apart.
            return "UpdateTaskmxOutqty";
        }
    }
    public sealed class UpdateTaskmxOutqtyResponse : LJResponse
    {
       
    }
}
