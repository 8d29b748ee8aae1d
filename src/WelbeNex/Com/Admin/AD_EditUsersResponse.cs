using TelteVel.Net.SPI.Com;

namespace WelbeNex.Com.Admin
{
    /// <summary>
    /// 编辑/新增用户响应
    /// </summary>
    public sealed class AD_EditUsersResponse : LJResponse
    {
    }
}
