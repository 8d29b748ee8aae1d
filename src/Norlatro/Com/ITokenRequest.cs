using TelteVel.Net.SPI.Com;

namespace Norlatro.Com
{
    /// <summary>
    /// A request that carries the session token.
    /// </summary>
    public interface ITokenRequest<T> : ILJRequest<T> where T : LJResponse
    {
        string token { get; set; }
    }
}
