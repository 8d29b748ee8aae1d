/*
 * Pairs a request that names one control by dwname with a response holding that control's layout
 * settings. The caller's token is sent with it.
 */
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    /// <summary>
    /// 取布局设置
    /// </summary>
    public sealed class GetDwLayoutRequest : ITokenRequest<GetDwLayoutResponse>
    {
        /// <summary>
        /// token
        /// </summary>
        public string token { get; set; }
        /// <summary>
        /// 控件名称
        /// </summary>
        public string dwname { get; set; }
        public string GetApiName()
        {
            return "GetDwLayout";
        }
    }

    /// <summary>
    /// 取布局设置返回
    /// </summary>
    public sealed class GetDwLayoutResponse : LJResponse
    {
        /// <summary>
        /// Holds a single FxUserDwlayout, not a list. It stays null unless the response sets it.
        /// </summary>
        public Model.FxUserDwlayout layout { get; set; }
    }
}
