/*
 * The TaskMxConfirm reply adds nothing to LJResponse.
 */
using TelteVel.Net.SPI.Com;

namespace Norlatro.Com
{
    public sealed class TaskMxConfirmResponse : LJResponse
    {
    }
}
