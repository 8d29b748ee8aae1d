/*
 * Response for GetQuoteMx holding a list of FxQuoteMx entries in list.
 */
using System.Collections.Generic;
using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
	public sealed class GetQuoteMxResponse : LJResponse
	{
		public List<FxQuoteMx> list { get; set; }
	}
}
