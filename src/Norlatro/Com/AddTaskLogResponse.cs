using TelteVel.Net.SPI.Com;

namespace Norlatro.Com
{
    /// <summary>
    /// 添加改单日志响应
    /// </summary>
    public sealed class AddTaskLogResponse : LJResponse
    {

    }
}
