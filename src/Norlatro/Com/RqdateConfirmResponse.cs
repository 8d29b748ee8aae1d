/*
 * Empty response for RqdateConfirm, adding nothing to LJResponse.
 */
using TelteVel.Net.SPI.Com;

namespace Norlatro.Com
{
    [LJApi("RqdateConfirm")]
    public sealed class RqdateConfirmResponse : LJResponse
    {
    }
}
