using TelteVel.Net.SPI.Com;

namespace Norlatro.Com
{
    /// <summary>
    /// 删除客户响应
    /// </summary>
    public sealed class DelCustResponse : LJResponse
    {
    }
}
