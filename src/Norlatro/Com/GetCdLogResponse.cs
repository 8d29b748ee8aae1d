/*
 * Response for GetCdLog. Its List property carries the returned Model.CdLog entries.
 */
using TelteVel.Net.SPI.Com;
using System.Collections.Generic;

namespace Norlatro.Com
{
    [LJApi("GetCdLog")]
    public sealed class GetCdLogResponse : LJResponse
    {
        /// <summary>
        /// 客户订单日志列表
        /// </summary>
        public List<Model.CdLog> List { get; set; }
    }
}
