/*
 * Response to the taskcode query, holding two lists, jds and mxs. Both are plain properties over
 * private fields and stay null until assigned, so check for null before iterating.
 */
using DirectService.Server.Com.ROS.Model;
using System.Collections.Generic;

namespace DirectService.Server.Com.ROS
{
    public sealed class GetWrkgrpJdByTaskcodeResponse:TelteVel.Net.SPI.Com.LJResponse
    {
        #region attributes
        private List<FxWrkgrpJd> _jds;
        public List<FxWrkgrpJd> jds { get { return this._jds; } set { this._jds = value; } }

        private List<FxSaletaskmx> _mxs;
        public List<FxSaletaskmx> mxs { get { return this._mxs; } set { this._mxs = value; } }
        #endregion
    }
}
