using TelteVel.Net.SPI.Com;

namespace Norlatro.Com
{
    /// <summary>
    /// The StopTaskCancel reply adds no members to LJResponse.
    /// </summary>
    public sealed class StopTaskCancelResponse : LJResponse
    {
    }
}
