namespace DirectService.Server.Com.ROS.Model
{
    using System;

    /// <summary>
    /// Timed price order for a material, customer or area, with a begin and end date. Kind 1 is a
    /// special-price promotion and kind 2 a time-limited discount.
    /// </summary>
    public sealed class FxPriceOrder
    {
        /// <summary>
        /// 机构ID
        /// </summary>
        public int comid { get; set; }
        /// <summary>
        /// 自增ID
        /// </summary>
        public int poid { get; set; }
        /// <summary>
        /// 编码
        /// </summary>
        public string pocode { get; set; }
        /// <summary>
        /// 起始日期
        /// </summary>
        public DateTime? begindate { get; set; }
        /// <summary>
        /// 终止日期
        /// </summary>
        public DateTime? enddate { get; set; }
        /// <summary>
        /// 物料ID
        /// </summary>
        public int mtrlid { get; set; }
        /// <summary>
        /// 大类ID
        /// </summary>
        public int mtrltypeid { get; set; }
        /// <summary>
        /// 小类
        /// </summary>
        public string mtrlsectype { get; set; }
        /// <summary>
        /// 展厅模式
        /// </summary>
        public string zxmtrlmode { get; set; }
        /// <summary>
        /// 使用物料ID 模式
        /// </summary>
        public string usermtrlmode { get; set; }
        /// <summary>
        /// 客户ID
        /// </summary>
        public int cusid { get; set; }
        /// <summary>
        /// 区域
        /// </summary>
        public string cusareastr { get; set; }
        /// <summary>
        /// 表达式
        /// </summary>
        public string poexpr { get; set; }
        /// <summary>
        /// 1.启用 0.停用
        /// </summary>
        public int inuse { get; set; }
        /// <summary>
        /// 排序用字段
        /// </summary>
        public int orderint { get; set; }
        /// <summary>
        /// 标识 1.有效订单 -1.无效订单 -2.删除订单
        /// </summary>
        public int flag { get; set; }
        /// <summary>
        /// 预告剩余数量
        /// </summary>
        public decimal saleqty { get; set; }
        /// <summary>
        /// 即下单数量限制
        /// </summary>
        public decimal LimitNum { get; set; }
        /// <summary>
        /// 已下单总数
        /// </summary>
        public decimal SaleNum { get; set; }
        /// <summary>
        /// Second remaining quantity, kept beside saleqty. LimitNum caps orders and SaleNum counts
        /// what has already been ordered, so the room left is LimitNum minus SaleNum. For example,
        /// 100 minus 35 leaves 65.
        /// </summary>
        public decimal saleqty1 { get; set; }
        /// <summary>
        /// 活动颜色
        /// </summary>
        public string status { get; set; }
        /// <summary>
        /// 木纹方向
        /// </summary>
        public string woodcode { get; set; }
        /// <summary>
        /// 工艺类型
        /// </summary>
        public string pcode { get; set; }
        /// <summary>
        /// The three ifuse flags pair with status, woodcode and pcode above. Each flag says whether
        /// that attribute takes part when the order is matched.
        /// </summary>
        public int ifusestatus { get; set; }
        public int ifusewoodcode { get; set; }
        public int ifusepcode { get; set; }
        /// <summary>
        /// 二级标识
        /// </summary>
        public int secflag { get; set; }
        /// <summary>
        /// 1.特价促销 2.限时折扣
        /// </summary>
        public int kind { get; set; }
    }
}
