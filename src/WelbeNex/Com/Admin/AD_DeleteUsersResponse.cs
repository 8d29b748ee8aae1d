using TelteVel.Net.SPI.Com;

namespace WelbeNex.Com.Admin
{
    /// <summary>
    /// 删除用户响应
    /// </summary>
    public sealed class AD_DeleteUsersResponse : LJResponse
    {
    }
}
