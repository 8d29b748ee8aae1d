namespace WelbeNex.ROS.Model
{
    /// <summary>
    /// 系统高级参数数据实体类
    /// 20150528
    /// </summary>
    public sealed class FxSysOption
    {
        /// <summary>
        /// 参数编码
        /// </summary>
        public string optionid { get; set; }

        /// <summary>
        /// optionvalue is text for every option. scid is nullable, so an option may have no
        /// provider output id.
        /// </summary>
        public string optionname { get; set; }

        /// <summary>
        /// 参数
        /// </summary>
        public string optionvalue { get; set; }

        /// <summary>
        /// 服务商输出单ID
        /// </summary>
        public int? scid { get; set; }
    }
}
