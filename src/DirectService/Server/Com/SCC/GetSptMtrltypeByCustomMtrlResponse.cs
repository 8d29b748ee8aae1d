using System.Collections.Generic;
using DirectService.Server.Com.ROS.Model;

namespace DirectService.Server.Com.SCC
{
    /// <summary>
    /// [新的根据客户物料获得经销商档案的返回对象]
    /// </summary>
    public sealed class GetSptMtrltypeByCustomMtrlResponse : TelteVel.Net.SPI.Com.LJResponse
    {
        /// <summary>
        /// 经销商分类对象列表
        /// </summary>
        public List<FxMtrltype> mtrltypes { get; set; }
    }
}
