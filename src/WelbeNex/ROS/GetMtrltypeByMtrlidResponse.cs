/*
 * Response for GetMtrltypeByMtrlid, which adds a list of FxMtrltype category records to the base
 * response.
 */
using System.Collections.Generic;

namespace WelbeNex.ROS
{
    /// <summary>
    /// [根据物料获取物料分类]返回数据
    /// </summary>
    public sealed class GetMtrltypeByMtrlidResponse : TelteVel.Net.SPI.Com.LJResponse
    {
        public System.Collections.Generic.List<DirectService.Server.Com.ROS.Model.FxMtrltype> mtrltypeList { get; set; }
    }
}
