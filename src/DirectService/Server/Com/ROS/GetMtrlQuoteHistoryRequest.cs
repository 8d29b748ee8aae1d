/*
 * Asks for the quote history of one product (fxmtrlid) for one customer company (cuscomid). The
 * matching quote lines come back as FxQuoteMx items in list.
 */
using System.Collections.Generic;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    /// <summary>
    /// 取客户产品报价历史
    /// </summary>
    public sealed class GetMtrlQuoteHistoryRequest : ITokenRequest<GetMtrlQuoteHistoryResponse>
    {
        /// <summary>
        /// token
        /// </summary>
        public string token { get; set; }
        /// <summary>
        /// 产品ID
        /// </summary>
        public int fxmtrlid { get; set; }
        /// <summary>
        /// 客戶单位ID
        /// </summary>
        public int cuscomid { get; set; }
        public string GetApiName()
        {
            return "GetMtrlQuoteHistory";
        }
    }

    /// <summary>
    /// 取客户产品报价历史返回
    /// </summary>
    public sealed class GetMtrlQuoteHistoryResponse : LJResponse
    {
        /// <summary>
        /// Both ids are ints with no null form, so a request that leaves either one unset still
        /// sends 0 for it.
        /// </summary>
        public List<Model.FxQuoteMx> list { get; set; }
    }
}
