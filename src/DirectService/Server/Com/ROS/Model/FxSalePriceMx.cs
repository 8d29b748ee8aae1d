namespace DirectService.Server.Com.ROS.Model
{
    /// <summary>
    /// 销售价格表明细 - 对象序列化类
    /// </summary>
    public sealed class FxSalePriceMx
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
        /// 物料ID
        /// </summary>
        public int mtrlid { get; set; }
        /// <summary>
        /// 标准销售价
        /// </summary>
        public decimal price { get; set; }
        /// <summary>
        /// 颜色状态 0.不使用 1.使用
        /// </summary>
        public string status { get; set; }
        /// <summary>
        /// 工艺标识 0.不使用 1.使用
        /// </summary>
        public string pcode { get; set; }
        /// <summary>
        /// 木纹方向 0.不使用 1.使用
        /// </summary>
        public string woodcode { get; set; }
        /// <summary>
        /// 返点 范围 0--99.99%
        /// </summary>
        public decimal rebate { get; set; }
        /// <summary>
        /// 物料价
        /// </summary>
        public string pricestr { get; set; }
        /// <summary>
        /// 返点
        /// </summary>
        public string rebatestr { get; set; }
        /// <summary>
        /// 即下单数
        /// </summary>
        public decimal saleqty { get; set; }
        /// <summary>
        /// 预告剩余数
        /// </summary>
        public decimal saleqty1 { get; set; }
        /// <summary>
        /// Validity flag for this price line. Going by the other price classes, 1 means valid and
        /// negative values mean invalid.
        /// </summary>
        public int flag { get; set; }
        /// <summary>
        /// Second-level flag, carried next to flag in the same way as FxPriceOrder.secflag. Rebate
        /// here is a percentage from 0 to 99.99, while pricestr and rebatestr hold the same values
        /// as display text.
        /// </summary>
        public int secflag { get; set; }
    }
}
