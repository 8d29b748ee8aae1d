using System;
using System.Collections.Generic;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    /// <summary>
    /// 取ERP订货价格调整单
    /// </summary>
    public sealed class GetErpSptPriceChangeRequest : ITokenRequest<GetErpSptPriceChangeResponse>
    {
        /// <summary>
        /// token
        /// </summary>
        public string token { get; set; }
        /// <summary>
        /// 每页行数
        /// </summary>
        public int pageSize { get; set; }
        /// <summary>
        /// 当前页码
        /// </summary>
        public int pageNum { get; set; }
        /// <summary>
        /// 开始日期
        /// </summary>
        public DateTime dateA { get; set; }
        /// <summary>
        /// 结束日期
        /// </summary>
        public DateTime dateZ { get; set; }
        /// <summary>
        /// 模糊查询条件
        /// </summary>
        public string likeStr { get; set; }
        /// <summary>
        /// Paging uses pageSize rows per page with pageNum as the page to return; dateA to dateZ
        /// bounds the date range, and likeStr is the fuzzy filter.
        /// </summary>
        public string GetApiName()
        {
            // The server dispatches on this exact name, so it must match the server handler.
            return "GetErpSptPriceChange";
        }
    }

    /// <summary>
    /// 取ERP订货价格调整单返回
    /// </summary>
    public sealed class GetErpSptPriceChangeResponse : LJResponse
    {
        /// <summary>
        /// 总页数
        /// </summary>
        public int totalPages { get; set; }
        /// <summary>
        /// One page of adjustment sheets; totalPages tells the caller how many pages exist for the
        /// same filter.
        /// </summary>
        public List<Model.FiebSptPrice> list { get; set; }
    }
}
