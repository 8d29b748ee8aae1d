using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    /// <summary>
    /// 取产品材质推荐
    /// </summary>
    public sealed class GetMtrlwarePropelRequest : ITokenRequest<GetMtrlwarePropelResponse>
    {
        /// <summary>
        /// token
        /// </summary>
        public string token { get; set; }
        /// <summary>
        /// 单位ID
        /// </summary>
        public int comid { get; set; }
        /// <summary>
        /// 每页行数
        /// </summary>
        public int pageSize { get; set; }
        /// <summary>
        /// 当前页码
        /// </summary>
        public int pageNum { get; set; }
        /// <summary>
        /// 模糊查询条件
        /// </summary>
        public string likeStr { get; set; }
        /// <summary>
        /// Paging uses pageSize rows per page and pageNum for the page, with likeStr as the fuzzy
        /// filter; comid limits results to one company.
        /// </summary>
        public string GetApiName()
        {
            // Must match the server handler name exactly, or the request will not reach its
            // handler.
            return "GetMtrlwarePropel";
        }
    }
}
