/*
 * Empty response for EditErpuser, adding nothing beyond what LJResponse holds.
 */
using TelteVel.Net.SPI.Com;

namespace Norlatro.Com
{
    [LJApi("EditErpuser")]
    public sealed class EditErpuserResponse : LJResponse
    {
    }
}
