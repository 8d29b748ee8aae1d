using TelteVel.Net.SPI.Com;

namespace Norlatro.Com
{
    /// <summary>
    /// 批量添加客户的响应
    /// </summary>
    public sealed class AddCustsResponse : LJResponse
    {
    }
}
