/*
 * Extends LJResponse with one integer, days, which is 0 unless set.
 */
using TelteVel.Net.SPI.Com;

namespace Norlatro.Com
{
    public sealed class TaskPayConfirmResponse : LJResponse
    {
        public int days { get; set; }
    }
}
