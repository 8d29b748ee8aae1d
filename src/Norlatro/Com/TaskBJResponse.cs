/*
 * Adds no members to LJResponse for the TaskBJ reply.
 */
using TelteVel.Net.SPI.Com;

namespace Norlatro.Com
{
    public sealed class TaskBJResponse : LJResponse
    {
    }
}
