/*
 * Extends LJResponse with the FxSaletaskmx rows of one task, the same row type that
 * EditSaletaskmxQtyReadyRequest sends.
 */
using System.Collections.Generic;
using TelteVel.Net.SPI.Com;
using DirectService.Server.Com.ROS.Model;

namespace DirectService.Server.Com.ROS
{
	public sealed class GetBuytaskmxResponse : LJResponse
	{
		private List<FxSaletaskmx> ilisFxSaletaskmx;
		public List<FxSaletaskmx> mxs
		{
			get { return this.ilisFxSaletaskmx; }
			set { this.ilisFxSaletaskmx = value; }
		}
	}
}
