using TelteVel.Net.SPI.Com;

namespace Norlatro.Com
{
    /// <summary>
    /// The UpdateTaskcode reply declares nothing beyond LJResponse.
    /// </summary>
    public sealed class UpdateTaskcodeResponse : LJResponse
    {
    }
}
