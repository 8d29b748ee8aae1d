/*
 * Response for GetReceBuytask pairing one FiebBuyTask object with a list of FiebBuyTaskMx entries.
 */
using System.Collections.Generic;
using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
	public sealed class GetReceBuytaskResponse : LJResponse
	{
		public FiebBuyTask buytask { get; set; }

		public List<FiebBuyTaskMx> buytaskMxs { get; set; }
	}
}
