/*
 * Response to the taskid query, carrying only the jds list and no mxs list, unlike the taskcode
 * response; jds is null until set.
 */
using DirectService.Server.Com.ROS.Model;
using System.Collections.Generic;

namespace DirectService.Server.Com.ROS
{
    public sealed class GetWrkgrpJdByTaskidResponse:TelteVel.Net.SPI.Com.LJResponse
    {
        #region attributes
        private List<FxWrkgrpJd> _jds;
        public List<FxWrkgrpJd> jds { get { return this._jds; } set { this._jds = value; } }
        #endregion
    }
}
