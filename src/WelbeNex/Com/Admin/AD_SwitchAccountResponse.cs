using TelteVel.Net.SPI.Com;

namespace WelbeNex.Com.Admin
{
    /// <summary>
    /// 切换/启停数据源响应
    /// </summary>
    public sealed class AD_SwitchAccountResponse : LJResponse
    {
    }
}
