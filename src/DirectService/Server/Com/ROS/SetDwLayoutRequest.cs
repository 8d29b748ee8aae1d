/*
 * Pairs a token-bearing request that carries one FxUserDwlayout object with an empty response
 * type, so the reply holds only what LJResponse defines.
 */
using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    /// <summary>
    /// 设置表格排版序列请求
    /// </summary>
    /// <returns>设置结果</returns>
    public sealed class SetDwLayoutRequest : ITokenRequest<SetDwLayoutResponse>
    {
        public string token { get; set; }
        /// <summary>
        /// 布局数据对象
        /// </summary>
        public FxUserDwlayout layout { get; set; }
        public string GetApiName()
        {
            return "SetDwLayout";
        }
    }
    public sealed class SetDwLayoutResponse : LJResponse
    {
       
    }
}
