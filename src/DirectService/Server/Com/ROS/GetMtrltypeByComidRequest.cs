/*
 * Pairs a request for the product categories of one company, picked by comid, with a response
 * listing them as FxMtrltype items.
 */
using System.Collections.Generic;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    /// <summary>
    /// 取单位产品大类
    /// </summary>
    public sealed class GetMtrltypeByComidRequest : ITokenRequest<GetMtrltypeByComidResponse>
    {
        /// <summary>
        /// token
        /// </summary>
        public string token { get; set; }
        /// <summary>
        /// 单位ID
        /// </summary>
        public int comid { get; set; }
        public string GetApiName()
        {
            return "GetMtrltypeByComid";
        }
    }

    /// <summary>
    /// 取单位产品大类返回
    /// </summary>
    public sealed class GetMtrltypeByComidResponse : LJResponse
    {
        /// <summary>
        /// There are no paging fields, so this list is the whole result of one call. An unset comid
        /// is sent as 0.
        /// </summary>
        public List<Model.FxMtrltype> list { get; set; }
    }
}
