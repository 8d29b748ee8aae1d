/*
 * Describes a token-bearing request that sends a customer's internal ID and a list of
 * FxSptPriceChangemx lines, and a response that returns the created bill's internal ID and code.
 */
using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;
using System.Collections.Generic;

namespace DirectService.Server.Com.ROS
{
    /// <summary>
    /// 购物车转样品价格登记单请求
    /// </summary>
    /// <returns>设置结果</returns>
    public sealed class ShopcartToSptPriceRequest : ITokenRequest<ShopcartToSptPriceResponse>
    {
        public string token { get; set; }
        /// <summary>
        /// ERP客户内码
        /// </summary>
        public int Sptcomid { get; set; }
        /// <summary>
        /// 购物车清单
        /// </summary>
        public List<FxSptPriceChangemx> List { get; set; }
        /// <summary>
        /// The request carries no bill identifiers, only the customer ID and the line list; the
        /// bill ID and code come back on the response.
        /// </summary>
        public string GetApiName()
        {
            return "ShopcartToSptPrice";
        }
    }
    /// <summary>
    /// 购物车转样品价格登记单返回
    /// </summary>
    public sealed class ShopcartToSptPriceResponse : LJResponse
    {
        /// <summary>
        /// ERP样品价格登记单主表内码
        /// </summary>
        public int Billid { get; set; }
        /// <summary>
        /// ERP样品价格登记单编码
        /// </summary>
        public string Billcode { get; set; }
    }
}
