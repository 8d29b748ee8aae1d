using TelteVel.Net.SPI.Com;

namespace Norlatro.Com
{
    /// <summary>
    /// Reply to the login call, carrying the signed-in user's name and customer details.
    /// </summary>
    public sealed class LoginResponse : LJResponse
    {
        /// <summary>
        /// 用户名
        /// </summary>
        public string username { get; set; }

        /// <summary>
        /// 客户的编号
        /// </summary>
        public int cusid { get; set; }

        /// <summary>
        /// 客户的代码
        /// </summary>
        public string cuscode { get; set; }

        /// <summary>
        /// 客户的名称
        /// </summary>
        public string cusname { get; set; }

        /// <summary>
        /// 客户的类型
        /// </summary>
        public string custype { get; set; }


        /// <summary>
        /// 电话
        /// </summary>
        public string tele { get; set; }


        /// <summary>
        /// 地址
        /// </summary>
        public string address { get; set; }


        /// <summary>
        /// 运费
        /// </summary>
        public string freight { get; set; }

        /// <summary>
        /// 运费电话
        /// </summary>
        public string freight_tele { get; set; }
    }
}
