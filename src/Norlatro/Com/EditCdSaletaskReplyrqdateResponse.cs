/*
 * Empty response for EditCdSaletaskReplyrqdate, adding no fields to LJResponse.
 */
using TelteVel.Net.SPI.Com;

namespace Norlatro.Com
{
    [LJApi("EditCdSaletaskReplyrqdate")]
    public sealed class EditCdSaletaskReplyrqdateResponse : LJResponse
    {
    }
}
