/*
 * Holds a token-bearing request that names an operator code and an order number, both strings,
 * paired with a response that adds nothing to LJResponse.
 */
using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    /// <summary>
    /// 撤回审核中的自营单修改请求
    /// </summary>
    /// <returns>修改结果</returns>
    public sealed class UnConfirmBuytaskPriceEditRequest : ITokenRequest<UnConfirmBuytaskPriceEditResponse>
    {
        public string token { get; set; }
        /// <summary>
        /// ERP接单员编码
        /// </summary>
        public string opemp { get; set; }
        /// <summary>
        /// ERP自营单主单编号
        /// </summary>
        public string tid { get; set; }
        public string GetApiName()
        {
            // This literal is the only thing that sets this request apart from
            // UnConfirmBuytaskRequest, which has the same three fields.
            return "UnConfirmBuytaskPriceEdit";
        } 
    }
    public sealed class UnConfirmBuytaskPriceEditResponse : LJResponse
    {
       
    }
}
