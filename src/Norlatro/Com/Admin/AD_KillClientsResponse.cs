using TelteVel.Net.SPI.Com;

namespace Norlatro.Com.Admin
{
    /// <summary>
    /// 断开客户端的在线的响应
    /// </summary>
    public sealed class AD_KillClientsResponse:LJResponse
    {
    }
}
