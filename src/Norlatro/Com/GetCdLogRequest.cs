/*
 * Request for GetCdLog, sending a token plus optional filters: a BeginT/EndT range, a QueryStr
 * keyword, a Status code, and paging by PageSize and PageNum.
 */
using TelteVel.Net.SPI.Com;
using System;

namespace Norlatro.Com
{
    [LJApi("GetCdLog")]
    public sealed class GetCdLogRequest : ITokenRequest<GetCdLogResponse>
    {
        public string token { get; set; }

        public DateTime? BeginT { get; set; }

        public DateTime? EndT { get; set; }

        /// <summary>
        /// 查询关键字
        /// </summary>
        public string QueryStr { get; set; }

        /// <summary>
        /// Both paging values are nullable, so a caller may leave paging unset.
        /// </summary>
        public Int32? PageSize { get; set; }
        public Int32? PageNum { get; set; }

        /// <summary>
        /// 状态 1没发送 2已发送 3已接收 4已读
        /// </summary>
        public int? Status { get; set; }

        public string GetApiName()
        {
            return "GetCdLog";
        }
    }
}
