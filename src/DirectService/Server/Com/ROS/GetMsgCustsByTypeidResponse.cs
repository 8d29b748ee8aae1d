/*
 * Response for GetMsgCustsByTypeid, paired with its request through the shared LJApi name.
 * custList holds the returned FxCompany entries.
 */
using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;
using System.Collections.Generic;

namespace DirectService.Server.Com.ROS
{
    [LJApi("GetMsgCustsByTypeid")]
    public sealed class GetMsgCustsByTypeidResponse : LJResponse
    {
        /// <summary>
        /// 企业列表
        /// </summary>
        public List<FxCompany> custList { get; set; }
    }
}
