namespace DirectService.Server.Com.ROS.Model
{
    /// <summary>
    /// 柜门状态明细 - 对象序列化类
    /// </summary>
    public sealed class FxMtrldefStatusmx
    {
        /// <summary>
        /// 物料code
        /// </summary>
        public int fxmtrlid { get; set; }
        /// <summary>
        /// 打印序号
        /// </summary>
        public int printid { get; set; }
        /// <summary>
        /// 排序ID
        /// </summary>
        public int sortid { get; set; }
        /// <summary>
        /// 是否显示在封面
        /// </summary>
        public int visible { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// 颜色状态 0.不使用 1.使用
        /// </summary>
        public string status { get; set; }
        /// <summary>
        /// 木纹方向 0.不使用 1.使用
        /// </summary>
        public string woodcode { get; set; }
        /// <summary>
        /// 工艺标识 0.不使用 1.使用
        /// </summary>
        public string pcode { get; set; }
    }
}
