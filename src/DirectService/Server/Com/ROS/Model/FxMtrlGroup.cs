using DirectService.Server.Com.Models;
using System.Collections.Generic;

namespace DirectService.Server.Com.ROS.Model
{
    /// <summary>
    /// Serializable material grouping; groupid and mainmtrlid are nullable, so a group may exist
    /// before it has an id or a main material.
    /// </summary>
    public sealed class FxMtrlGroup
    {
        /// <summary>
        /// ID
        /// </summary>
        public int? groupid { get; set; }
        /// <summary>
        /// 物料ID
        /// </summary>
        public int? mainmtrlid { get; set; }
        /// <summary>
        /// 组合名称
        /// </summary>
        public string groupname { get; set; }
        /// <summary>
        /// Group type; its values are not defined here.
        /// </summary>
        public int gType { get; set; }

        /// <summary>
        /// 组合内容
        /// </summary>
        public List<MtrlItem> groupmxes { get; set; }
    }
}
