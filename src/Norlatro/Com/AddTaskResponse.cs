using TelteVel.Net.SPI.Com;

namespace Norlatro.Com
{
    /// <summary>
    /// 添加改单任务响应
    /// </summary>
    public sealed class AddTaskResponse: LJResponse
    {
    }
}
