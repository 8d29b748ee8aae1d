namespace WelbeNex.ROS.Model
{
    using DirectService.Server.Com.ROS.Model;
    using System;

    /// <summary>
    /// SAP收客户付款
    /// </summary>
    public sealed class FxRpBill
    {
        /// <summary>
        /// 文件对象
        /// </summary>
        public FxFileFj @file { get; set; }
        /// <summary>
        /// 操作员
        /// </summary>
        public string opemp { get; set; }
        /// <summary>
        /// 操作日期
        /// </summary>
        public DateTime? opdate { get; set; }
        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime? effectDateA { get; set; }
        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime? effectDateZ { get; set; }
        /// <summary>
        /// Id of the record this payment notice is aimed at. Readflag counts 0 as read and 1 as
        /// unread, which is the reverse of the usual order. The effect dates may be null.
        /// </summary>
        public int targetid { get; set; }
        /// <summary>
        /// 是否已读 0.已读 1.未读
        /// </summary>
        public byte readflag { get; set; }
        /// <summary>
        /// 静态图片路径
        /// </summary>
        public string picdata { get; set; }
    }
}
