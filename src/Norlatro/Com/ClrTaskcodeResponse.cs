using TelteVel.Net.SPI.Com;

namespace Norlatro.Com
{
    /// <summary>
    /// 清除任务索引响应
    /// </summary>
    public sealed class ClrTaskcodeResponse : LJResponse
    {
    }
}
