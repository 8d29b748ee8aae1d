/*
 * An empty sealed type that adds nothing to LJResponse.
 */
using TelteVel.Net.SPI.Com;

namespace Norlatro.Com
{
    public sealed class SetOutwareResponse : LJResponse
    {
    }
}
