using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;
using System.Collections.Generic;

namespace DirectService.Server.Com.ROS
{
    /// <summary>
    /// 根据企业ID获取消息
    /// </summary>
    [LJApi("GetMsgtypeByCustid")]
    public sealed class GetMsgtypeByCustidResponse : LJResponse
    {
        /// <summary>
        /// 消息类型列表
        /// </summary>
        public List<MsgType> msgtypeList { get; set; }
    }
}
