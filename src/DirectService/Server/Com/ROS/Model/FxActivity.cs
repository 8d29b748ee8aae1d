using System;

namespace DirectService.Server.Com.ROS.Model
{
    /// <summary>
    /// 活动促销 - 对象序列化类
    /// </summary>
    public sealed class FxActivity
    {
        /// <summary>
        /// 活动ID
        /// </summary>
        public int aid { get; set; }
        /// <summary>
        /// 活动编号
        /// </summary>
        public string acode { get; set; }
        /// <summary>
        /// 机构ID
        /// </summary>
        public int comid { get; set; }
        /// <summary>
        /// 是否在首页显示: 0.否 1.是
        /// </summary>
        public int ifshow { get; set; }
        /// <summary>
        /// 起始日期
        /// </summary>
        public DateTime? begindate { get; set; }
        /// <summary>
        /// 终止日期
        /// </summary>
        public DateTime? enddate { get; set; }
        /// <summary>
        /// 即下单数限制
        /// </summary>
        public decimal LimitNum { get; set; }
        /// <summary>
        /// 已下总数
        /// </summary>
        public decimal SaleNum { get; set; }
        /// <summary>
        /// 文件名
        /// </summary>
        public string fileName { get; set; }
        /// <summary>
        /// 文件类型
        /// </summary>
        public string fileType { get; set; }
        /// <summary>
        /// 文件md5
        /// </summary>
        public string filemd5 { get; set; }
        /// <summary>
        /// 详细说明
        /// </summary>
        public string detail { get; set; }
        /// <summary>
        /// 兼容物料类型: 1.整体橱柜 2.整体衣柜
        /// </summary>
        public int mtrlstyle { get; set; }
        /// <summary>
        /// 客户类型: 0.零售客户 1.家装工程客户
        /// </summary>
        public int custstyle { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        public string dscrp { get; set; }
        /// <summary>
        /// 操作员
        /// </summary>
        public string opemp { get; set; }
        /// <summary>
        /// 操作日期
        /// </summary>
        public DateTime opdate { get; set; }
        /// <summary>
        /// 修改员
        /// </summary>
        public string modemp { get; set; }
        /// <summary>
        /// 修改日期
        /// </summary>
        public DateTime? moddate { get; set; }
        /// <summary>
        /// 标题
        /// </summary>
        public string title { get; set; }
        /// <summary>
        /// 图片流数据
        /// </summary>
        public byte[] filedata { get; set; }
    }
}
