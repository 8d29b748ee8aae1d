/*
 * The StopTaskConfirm reply declares nothing beyond LJResponse.
 */
using TelteVel.Net.SPI.Com;

namespace Norlatro.Com
{
    public sealed class StopTaskConfirmResponse : LJResponse
    {
    }
}
