/*
 * Reply type for EditSaletaskPriceItemmx with no members of its own.
 */
namespace DirectService.Server.Com.SCC {
    using TelteVel.Net.SPI.Com;

    public sealed class EditSaletaskPriceItemmxResponse : LJResponse
    {
    }
}
