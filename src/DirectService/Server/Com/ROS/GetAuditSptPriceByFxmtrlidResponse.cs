/*
 * Extends LJResponse with RspList, a list of FxSptPriceChangemx rows of the same element type as
 * the request's ReqList.
 */
using System.Collections.Generic;
using TelteVel.Net.SPI.Com;
using DirectService.Server.Com.ROS.Model;

namespace DirectService.Server.Com.ROS
{
	public sealed class GetAuditSptPriceByFxmtrlidResponse : LJResponse
	{
		private List<FxSptPriceChangemx> ilisFxSptPriceChangemx;
		public List<FxSptPriceChangemx> RspList
		{
			get { return this.ilisFxSptPriceChangemx; }
			set { this.ilisFxSptPriceChangemx = value; }
		}
	}
}
