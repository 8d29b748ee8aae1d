/*
 * Empty response for SetInware, with no fields beyond LJResponse.
 */
using TelteVel.Net.SPI.Com;
namespace Norlatro.Com
{
    [LJApi("SetInware")]
    public sealed class SetInwareResponse : LJResponse
    {
    }
}
