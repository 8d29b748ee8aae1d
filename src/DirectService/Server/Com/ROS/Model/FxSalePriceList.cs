namespace DirectService.Server.Com.ROS.Model
{
    using System;

    /// <summary>
    /// 销售价格表 - 对象序列化类
    /// </summary>
    public sealed class FxSalePriceList
    {
        /// <summary>
        /// 机构ID
        /// </summary>
        public int comid { get; set; }
        /// <summary>
        /// 销售价格表ID
        /// </summary>
        public int pricelistid { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string listname { get; set; }
        /// <summary>
        /// 是否缺省选用 0.否 1.是
        /// </summary>
        public int dftflag { get; set; }
        /// <summary>
        /// 标识：1有效 -1无效
        /// </summary>
        public int flag { get; set; }
        /// <summary>
        /// 工作日期日期（日期+时间）
        /// </summary>
        public DateTime? workdate { get; set; }
    }
}
