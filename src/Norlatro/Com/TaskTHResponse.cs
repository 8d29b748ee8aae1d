/*
 * Adds no members to LJResponse for the TaskTH reply.
 */
using TelteVel.Net.SPI.Com;

namespace Norlatro.Com
{
    public sealed class TaskTHResponse : LJResponse
    {
    }
}
