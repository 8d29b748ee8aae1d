/*
 * Pairs a request for the detail rows of one ERP order price adjustment, picked by its number sn,
 * with a response listing those rows as FiebSptPricemx items.
 */
using System.Collections.Generic;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    /// <summary>
    /// 取ERP订货价格调整单明细
    /// </summary>
    public sealed class GetErpSptPriceChangeMxRequest : ITokenRequest<GetErpSptPriceChangeMxResponse>
    {
        /// <summary>
        /// token
        /// </summary>
        public string token { get; set; }
        /// <summary>
        /// 单号
        /// </summary>
        public string sn { get; set; }
        public string GetApiName()
        {
            return "GetErpSptPriceChangeMx";
        }
    }

    /// <summary>
    /// 取ERP订货价格调整单明细返回
    /// </summary>
    public sealed class GetErpSptPriceChangeMxResponse : LJResponse
    {
        /// <summary>
        /// Unlike GetErpSptPriceChangeResponse, this has no totalPages field, and the request has
        /// no paging fields.
        /// </summary>
        public List<Model.FiebSptPricemx> list { get; set; }
    }
}
