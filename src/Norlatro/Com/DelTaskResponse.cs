using TelteVel.Net.SPI.Com;

namespace Norlatro.Com
{
    /// <summary>
    /// 删除改单任务响应
    /// </summary>
    public sealed class DelTaskResponse: LJResponse
    {
    }
}
