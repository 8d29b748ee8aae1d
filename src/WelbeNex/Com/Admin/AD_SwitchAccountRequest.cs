/*
 * Request for AD_SwitchAccount carrying a token and an int mode. The paired response holds only
 * the inherited error fields.
 */
using TelteVel.Net.SPI.Com;

namespace WelbeNex.Com.Admin
{
    /// <summary>
    /// 切换/启停数据源
    /// </summary>
    public sealed class AD_SwitchAccountRequest : ILJRequest<AD_SwitchAccountResponse>
    {
        string _token;
        /// <summary>
        /// token
        /// </summary>
        public string token
        {
            get { return _token; }
            set { _token = value; }
        }

        /// <summary>
        /// mode has no range check here, and it reads 0 if never set.
        /// </summary>
        int _mode;
        /// <summary>
        /// 切换模式
        /// </summary>
        public int mode
        {
            get { return _mode; }
            set { _mode = value; }
        }

        public string GetApiName()
        {
            return "AD_SwitchAccount";
        }
    }
}
