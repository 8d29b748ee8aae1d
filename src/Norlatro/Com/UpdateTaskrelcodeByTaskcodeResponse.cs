using TelteVel.Net.SPI.Com;

namespace Norlatro.Com
{
    /// <summary>
    /// An empty sealed LJResponse for the UpdateTaskrelcodeByTaskcode reply.
    /// </summary>
    public sealed class UpdateTaskrelcodeByTaskcodeResponse : LJResponse
    {
    }
}
