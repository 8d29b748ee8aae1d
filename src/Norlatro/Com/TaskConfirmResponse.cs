/*
 * The TaskConfirm reply is an empty sealed LJResponse.
 */
using TelteVel.Net.SPI.Com;

namespace Norlatro.Com
{
    public sealed class TaskConfirmResponse : LJResponse
    {
    }
}
