using System.Collections.Generic;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    /// <summary>
    /// 取产品
    /// </summary>
    public sealed class GetMtrlRequest : ITokenRequest<GetMtrlResponse>
    {
        /// <summary>
        /// token
        /// </summary>
        public string token { get; set; }
        /// <summary>
        /// 产品大类ID
        /// </summary>
        public int mtrltypeid { get; set; }
        /// <summary>
        /// 只返回包含子产品的产品flag
        /// </summary>
        public int sonflag { get; set; }
        /// <summary>
        /// mtrltypeid limits results to one product category; sonflag is an integer flag that, per
        /// its comment, restricts results to products that have child products.
        /// </summary>
        public string GetApiName()
        {
            // Must match the server handler name exactly.
            return "GetMtrl";
        }
    }

    /// <summary>
    /// 取产品返回
    /// </summary>
    public sealed class GetMtrlResponse : LJResponse
    {
        /// <summary>
        /// Product definitions matching the category and flag.
        /// </summary>
        public List<Model.FxMtrldef> mtrls { get; set; }
    }
}
