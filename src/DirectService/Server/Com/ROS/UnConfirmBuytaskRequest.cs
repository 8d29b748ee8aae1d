/*
 * Defines a token-bearing cancel request keyed by an operator code and an order code, both
 * strings, with an empty response type.
 */
using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    /// <summary>
    /// 取消自营订单请求
    /// </summary>
    /// <returns>取消结果</returns>
    public sealed class UnConfirmBuytaskRequest : ITokenRequest<UnConfirmBuytaskResponse>
    {
        public string token { get; set; }
        /// <summary>
        /// ERP业务员编码
        /// </summary>
        public string opemp { get; set; }
        /// <summary>
        /// ERP自营订单编码
        /// </summary>
        public string tid { get; set; }
        public string GetApiName()
        {
            // The field set matches UnConfirmBuytaskPriceEditRequest, so only this literal
            // separates the two requests.
            return "UnConfirmBuytask";
        }
    }
    public sealed class UnConfirmBuytaskResponse : LJResponse
    {
      
    }
}
