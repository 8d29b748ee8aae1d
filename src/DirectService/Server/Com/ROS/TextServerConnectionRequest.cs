/*
 * Defines a connection-test request that implements ILJRequest rather than ITokenRequest, so it
 * carries no token and no fields, only its fixed name.
 */
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    /// <summary>
    /// 测试与云服务器的网络连接
    /// </summary>
    public sealed class TextServerConnectionRequest : ILJRequest<TextServerConnectionResponse>
    {
        public string GetApiName()
        {
            return "TextServerConnection";
        }
    }
    /// <summary>
    /// 测试与云服务器的网络连接
    /// </summary>
    public sealed class TextServerConnectionResponse : LJResponse
    {
       
    }
}
