namespace DirectService.Server.Com.ROS.Model
{
    using System;

    /// <summary>
    /// 销售任务附件关联 - 对象序列化类
    /// </summary>
    public sealed class FxSaletaskFj
    {
        /// <summary>
        /// f_saletask->printid
        /// </summary>
        public int taskid { get; set; }
        /// <summary>
        /// 附件打印序号
        /// </summary>
        public int fjprintid { get; set; }
        /// <summary>
        /// 明细打印序号
        /// </summary>
        public int mxprintid { get; set; }
        /// <summary>
        /// 0:移动端图片 1:移动端视频 2:pc生成视频文件
        /// </summary>
        public int fjType { get; set; }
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
        /// 带扩展名的文件名
        /// </summary>
        public string fileName { get; set; }
        /// <summary>
        /// 文件类型
        /// </summary>
        public string fileType { get; set; }
        /// <summary>
        /// 文件MD5
        /// </summary>
        public string filemd5 { get; set; }
    }
}
