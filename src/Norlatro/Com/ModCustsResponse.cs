using TelteVel.Net.SPI.Com;
using Norlatro.Com.Model;

namespace Norlatro.Com
{
    /// <summary>
    /// 添加客户信息的响应
    /// </summary>
    public sealed class ModCustsResponse : LJResponse
    {
    }
}
