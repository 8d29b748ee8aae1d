namespace DirectService.Server.Com.ROS.Model
{
    /// <summary>
    /// 销售价格表给客户列表 - 对象序列化类
    /// </summary>
    public sealed class FxCusPricelistMx
    {
        /// <summary>
        /// 机构ID
        /// </summary>
        public int comid { get; set; }
        /// <summary>
        /// 客户id
        /// </summary>
        public int relcusid { get; set; }
        /// <summary>
        /// 打印序号
        /// </summary>
        public int printid { get; set; }
        /// <summary>
        /// 销书价格表
        /// </summary>
        public int pricelistid { get; set; }
        /// <summary>
        /// 返点比率
        /// </summary>
        public decimal rebate { get; set; }
        /// <summary>
        /// 物料缺省返点比率控制 0.允许返点调整 1.不允许返点调整
        /// </summary>
        public int norebate { get; set; }
    }
}
