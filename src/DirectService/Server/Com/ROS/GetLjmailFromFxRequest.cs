using System;
using System.Collections.Generic;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    /// <summary>
    /// 取发件信息
    /// </summary>
    [Obsolete("停用")]
    public sealed class GetLjmailFromFxRequest : ILJRequest<GetLjmailFromFxResponse>
    {
        /// <summary>
        /// 消息IDs
        /// </summary>
        public List<int> Msgids { get; set; }
        /// <summary>
        /// 出库单号s
        /// </summary>
        public List<string> SerialNums { get; set; }
        /// <summary>
        /// 凭单ids
        /// </summary>
        public List<int> Printids { get; set; }
        /// <summary>
        /// 发件单位ids
        /// </summary>
        public List<int> SendComids { get; set; }
        /// <summary>
        /// 客户编码s
        /// </summary>
        public List<string> CusCodes { get; set; }
        /// <summary>
        /// 已存在信箱
        /// </summary>
        public int Boxid { get; set; }
        /// <summary>
        /// This request is marked obsolete and carries no token. Its parallel lists, covering
        /// message IDs, delivery serial numbers, voucher IDs, sender company IDs and customer
        /// codes, go together with Boxid for an existing mailbox.
        /// </summary>
        public string GetApiName()
        {
            // The server routes on this name, so it stays unchanged while the request remains
            // defined.
            return "GetLjmailFromFx";
        }
    }

    /// <summary>
    /// 取发件信息
    /// </summary>
    [Obsolete("停用")]
    public sealed class GetLjmailFromFxResponse : LJResponse
    {
        /// <summary>
        /// 成功数量
        /// </summary>
        public int PassCnt { get; set; }
    }
}
