/*
 * Empty response for FinishTask, adding no fields to LJResponse.
 */
using TelteVel.Net.SPI.Com;

namespace Norlatro.Com
{
    [LJApi("FinishTask")]
    public sealed class FinishTaskResponse : LJResponse
    {
    }
}
