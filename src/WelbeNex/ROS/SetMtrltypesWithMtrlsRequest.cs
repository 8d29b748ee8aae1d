/*
 * Defines a token-bearing request that sends changed MtrlItem records with FxMtrltype entries,
 * paired with an empty response type.
 */
using System.Collections.Generic;
using DirectService.Server.Com.Models;
using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;
using Norlatro.Com;

namespace WelbeNex.ROS
{
    /// <summary>
    /// 物料优先级品种
    /// </summary>
    /// <returns>设置结果</returns>
    public sealed class SetMtrltypesWithMtrlsRequest : ITokenRequest<SetMtrltypesWithMtrlsResponse>
    {
        public string GetApiName()
        {
            // typeList uses the same FxMtrltype type as SetMtrltypesWithCustsRequest, while the
            // changed records here are MtrlItem from DirectService.Server.Com.Models.
            return "SetMtrltypesWithMtrls";
        }
        public string token { get; set; }
        /// <summary>
        /// 发生变化的物料
        /// </summary>
        public List<MtrlItem> mtrlList { get; set; }

        /// <summary>
        /// 物料可视品种
        /// </summary>
        public List<FxMtrltype> typeList { get; set; }
    }
    public sealed class SetMtrltypesWithMtrlsResponse : LJResponse
    {

    }
}
