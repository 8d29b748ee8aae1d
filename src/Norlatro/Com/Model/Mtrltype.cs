namespace Norlatro.Com.Model
{
    /// <summary>
    /// 物料类型数据实体类（表t_ros_mtrltype）
    /// </summary>
    public sealed class Mtrltype
    {
        /// <summary>
        /// 物料类型名称
        /// </summary>
        public string typename { get; set; }

        /// <summary>
        /// 物料ID
        /// </summary>
        public int? mtrlid { get; set; }

        /// <summary>
        /// 物料类型ID
        /// </summary>
        public int? mtrltypeid { get; set; }

        /// <summary>
        /// 启用状态标志位
        /// </summary>
        public int? inuse { get; set; }

        /// <summary>
        /// 是否需要加工
        /// </summary>
        public int ifpackpro { get; set; }

        /// <summary>
        /// 外购/型材
        /// </summary>
        public int outtype { get; set; }
    }
}
