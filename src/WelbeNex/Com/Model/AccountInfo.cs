namespace WelbeNex.Com.Model
{
    /// <summary>
    /// 帐号信息
    /// </summary>
    public sealed class AccountInfo
    {
        /// <summary>
        /// 帐号名称
        /// </summary>
        public string AccountName { get; set; }

        /// <summary>
        /// 数据库连接字符串
        /// </summary>
        public string ConStr { get; set; }

        /// <summary>
        /// 文件集团的连接字符串
        /// </summary>
        public string FJConStr { get; set; }

        /// <summary>
        /// 邮件数据库的连接字符串
        /// </summary>
        public string MailConStr { get; set; }

        /// <summary>
        /// 云速数据库的连接字符串
        /// </summary>
        public string YunSuConStr { get; set; }

        /// <summary>
        /// 账户的类型(0-ERP 账户，1-运营账户)
        /// </summary>
        public int AccountType { get; set; }
    }
}
