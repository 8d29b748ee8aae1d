/*
 * Plain user record holding only auto-properties.
 */
namespace Norlatro.Com.Model
{
    /// <summary>
    /// 用户
    /// </summary>
    public sealed class User
    {
        /// <summary>
        /// userid and cusid are non-nullable, so an unset value reads as 0; inuse and usertype can
        /// be null.
        /// </summary>
        public int userid { get; set; }
        public int cusid { get; set; }
        public string usercode { get; set; }
        public string username { get; set; }
        public string tele { get; set; }
        public string email { get; set; }
        public string qq { get; set; }
        public string address { get; set; }
        public int? inuse { get; set; }
        public int? usertype { get; set; }
    }
}
