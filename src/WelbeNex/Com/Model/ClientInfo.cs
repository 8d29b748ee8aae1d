using System;

namespace WelbeNex.Com.Model
{
    /// <summary>
    /// 表示 登录者信息
    /// 不映射任何数据库表或字段(_非持久化类)
    /// </summary>
    public sealed class ClientInfo
    {
        /// <summary>
        /// 令牌
        /// </summary>
        public string token { get; set; }

        /// <summary>
        /// 连接的REPRO会话进程ID号
        /// </summary>
        public int? dbspid { get; set; }

        /// <summary>
        /// 用户ID
        /// </summary>
        public string userid { get; set; }

        /// <summary>
        /// 用户姓名
        /// </summary>
        public string username { get; set; }

        /// <summary>
        /// 当前连接状态[连接|断开]
        /// </summary>
        public string ConnectStatus { get; set; }

        /// <summary>
        /// 当前使用状态[正在使用|空闲]
        /// </summary>
        public string UseStatus { get; set; }

        /// <summary>
        /// 登录时间
        /// </summary>
        public DateTime? LoginTime { get; set; }

        /// <summary>
        /// 状态变更时间
        /// </summary>
        public DateTime? StatusTime { get; set; }

        /// <summary>
        /// 主机名
        /// </summary>
        public string HostName { get; set; }

        /// <summary>
        /// IP地址
        /// </summary>
        public string IP { get; set; }

        /// <summary>
        /// 用户端口
        /// </summary>
        public int? port { get; set; }

        /// <summary>
        /// 用户模块级别
        /// </summary>
        public int? ModuleGrade { get; set; }

        /// <summary>
        /// 用户模块原始级别
        /// </summary>
        public int? ModuleOriGrade { get; set; }

        /// <summary>
        /// 服务器类别[Normal:常规;ROS:ROS服务器]
        /// </summary>
        public int serverType { get; set; }
    }
}
