using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    /// <summary>
    /// A request that carries the session token.
    /// </summary>
    public interface ITokenRequest<T> : ILJRequest<T> where T : LJResponse
    {
        string token { get; set; }
    }
}
