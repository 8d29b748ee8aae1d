namespace Norlatro.Com.Model
{
    /// <summary>
    /// The _pro fields and the _bao fields each describe a separate material.
    /// </summary>
    public sealed class TaskCube
    {
        /// <summary>
        /// 产-物料编码
        /// </summary>
        public string mtrlcode_pro { get; set; }

        /// <summary>
        /// 产-物料名称
        /// </summary>
        public string mtrlname_pro { get; set; }

        /// <summary>
        /// 包-物料编码
        /// </summary>
        public string mtrlcode_bao { get; set; }

        /// <summary>
        /// 包-物料名称
        /// </summary>
        public string mtrlname_bao { get; set; }

        /// <summary>
        /// 标准长度mm
        /// </summary>
        public int maxLength { get; set; }

        /// <summary>
        /// 标准宽度mm
        /// </summary>
        public int maxWidth { get; set; }
    }
}
