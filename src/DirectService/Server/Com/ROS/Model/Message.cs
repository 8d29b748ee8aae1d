  using System;

namespace DirectService.Server.Com.ROS.Model
{
    /// <summary>
    /// 消息实体
    /// </summary>
    public sealed class Message
    {
        /// <summary>
        /// 消息编号
        /// </summary>
        public int msgid { get; set; }

        /// <summary>
        /// 消息类型
        /// </summary>
        public int typeid { get; set; }

        /// <summary>
        /// 消息标题
        /// </summary>
        public string title { get; set; }

        /// <summary>
        /// 消息内容
        /// </summary>
        public string content { get; set; }

        /// <summary>
        /// 发送时间
        /// </summary>
        public DateTime senddt { get; set; }

        /// <summary>
        /// 发送人员工编码
        /// </summary>
        public string sendemp { get; set; }

        /// <summary>
        /// 阅读状态
        /// </summary>
        public int readflag { get; set; }
        
        /// <summary>
        /// 主页置顶
        /// </summary>
        public byte? ifmainshow { get; set; }

        /// <summary>
        /// 图片名称(数据库没这个字段)
        /// </summary>
        public string fileName { get; set; }

        /// <summary>
        /// 图片文件类型
        /// </summary>
        public string fileType { get; set; }

        /// <summary>
        /// 图片文件Md5
        /// </summary>
        public string filemd5 { get; set; }

        /// <summary>
        /// 消息图片数据
        /// </summary>
        public byte[] fileData { get; set; }
    }

    /// <summary>
    /// MsgType is linked to Message only by a matching typeid. It also carries comid, readcount and
    /// an optional picture.
    /// </summary>
    public sealed class MsgType
    {
        /// <summary>
        /// 消息类型编码
        /// </summary>
        public int typeid { get; set; }

        /// <summary>
        /// 消息类型描述
        /// </summary>
        public string typetitle { get; set; }

        /// <summary>
        /// 消息类型备注
        /// </summary>
        public string typecontent { get; set; }

        /// <summary>
        /// 消息类型图片
        /// </summary>
        public string iconlink { get; set; }

        /// <summary>
        /// comid places a message type under one company, so the same typeid may appear once for
        /// each comid.
        /// </summary>
        public int comid { get; set; }

        /// <summary>
        /// 存放当前未读消息的数量
        /// </summary>
        public int readcount { get; set; }
        /// <summary>
        /// 消息图片数据
        /// </summary>
        public byte[] filedata { get; set; }
        /// <summary>
        /// filename and filetype describe the bytes in filedata. Copy or clear all three together
        /// so a picture never loses its name or type.
        /// </summary>
        public string filename { get; set; }
        public string filetype { get; set; }
    }
}
