/*
 * An empty sealed response type for TaskAudit, based on LJResponse.
 */
using TelteVel.Net.SPI.Com;

namespace Norlatro.Com
{
    public sealed class TaskAuditResponse : LJResponse
    {
    }
}
