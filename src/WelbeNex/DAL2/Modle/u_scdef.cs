using TelteVel.DAL.SQL;
using System;

namespace WelbeNex.DAL2.Modle
{
    /// <summary>
    /// ScID alone identifies a row. ifpscid holds another ScID value, and the attribute sets no
    /// rule that it points to an existing row or differs from ScID. Every field other than ScID may
    /// be null.
    /// </summary>
    [PK("ScID")]
    public sealed class u_scdef
    {
        /// <summary>
        /// 计算机&品牌
        /// </summary>
        public int ScID { get; set; }
        /// <summary>
        /// 品牌名称
        /// </summary>
        public string scname { get; set; }
        /// <summary>
        /// 机码
        /// </summary>
        public string sccode { get; set; }
        /// <summary>
        /// 参数
        /// </summary>
        public string Ffpsw { get; set; }
        /// <summary>
        /// 参数Mai(库存比(Mai))
        /// </summary>
        public string mffpsw { get; set; }
        /// <summary>
        /// 跟随计算机&品牌
        /// </summary>
        public int? ifpscid { get; set; }
        /// <summary>
        /// 登帐结帐月
        /// </summary>
        public int? accsetid { get; set; }
        /// <summary>
        /// 编辑时间
        /// </summary>
        public DateTime? sys_changetime { get; set; }

    }
}
