/*
 * Response for GetOutWare pairing one FiebOutware object with a list of FiebOutwaremx entries.
 */
using System.Collections.Generic;
using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
	public sealed class GetOutWareResponse : LJResponse
	{
		public FiebOutware outware { get; set; }

		public List<FiebOutwaremx> outwaremxs { get; set; }
	}
}
