/*
 * Declares the SetTaskMxInfo reply with no members beyond LJResponse.
 */
using TelteVel.Net.SPI.Com;

namespace Norlatro.Com
{
    public sealed class SetTaskMxInfoResponse : LJResponse
    {
    }
}
