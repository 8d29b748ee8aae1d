/*
 * Holds one account as string and nullable int properties, with no logic.
 */
namespace WelbeNex.Com.Model
{
    /// <summary>
    /// 管理员帐户
    /// </summary>
    public sealed class AD_User
    {
        public string userid { get; set; }
        public string pwd { get; set; }
        public string username { get; set; }
        public string ip { get; set; }
        public int? inuse { get; set; } 
        public string lastaddress { get; set; }
        /// <summary>
        /// logindate is a string rather than a DateTime, so this class does no date parsing or
        /// checking. Being nullable, inuse, grade and modType keep null apart from 0.
        /// </summary>
        public string logindate { get; set; }
        public int? grade { get; set; }
        public int? modType { get; set; }
    }
}
