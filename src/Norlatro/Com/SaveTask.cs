/*
 * Request and empty response pair for the SaveTask call, which sends a token, the task id,
 * contact, freight, buyer and free-text fields, and a confirm value.
 */
using System;
using TelteVel.Net.SPI.Com;

namespace Norlatro.Com
{
    /// <summary>
    /// SaveTask API 请求描述
    /// </summary>
    public sealed class SaveTaskRequest : ITokenRequest<SaveTaskResponse>
    {

        public string token { get; set; }
        /// <summary>
        /// A plain int, so an unset taskid is 0.
        /// </summary>
        public int taskid { get; set; }
        public string cus_rep { get; set; }
        public string cus_tele { get; set; }
        public string cus_address { get; set; }
        public string freight { get; set; }
        public string freight_tele { get; set; }
        public string buyer_name { get; set; }
        public string buyer_tele { get; set; }
        /// <summary>
        /// The only date field, and the only use of the System namespace in this file.
        /// </summary>
        public DateTime? requiredate { get; set; }
        /// <summary>
        /// 接单人
        /// </summary>
        public string temp1 { get; set; }
        /// <summary>
        /// 质检人（保管人）
        /// </summary>
        public string temp2 { get; set; }
        /// <summary>
        /// 回单时间
        /// </summary>
        public string temp3 { get; set; }
        public string temp4 { get; set; }
        public string temp5 { get; set; }
        public string temp6 { get; set; }
        /// <summary>
        /// A plain int, so confirm is 0 unless set.
        /// </summary>
        public int confirm { get; set; }
        public string GetApiName()
        {
            // The returned name matches the class name without the Request suffix.
            return "SaveTask";
        }
    }
    /// <summary>
    /// SaveTask API 返回描述
    /// </summary>
    /// <seealso cref="TelteVel.Net.SPI.Com.LJResponse" />
    public sealed class SaveTaskResponse : LJResponse
    {
    }
}
