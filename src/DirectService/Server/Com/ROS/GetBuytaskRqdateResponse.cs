/*
 * Extends LJResponse with one list of FiebBuyTaskRqdate records, exposed as List and null until
 * assigned.
 */
using System.Collections.Generic;
using TelteVel.Net.SPI.Com;
using DirectService.Server.Com.ROS.Model;

namespace DirectService.Server.Com.ROS
{
	public sealed class GetBuytaskRqdateResponse : LJResponse
	{
		private List<FiebBuyTaskRqdate> ilisFiebBuyTaskRqdate;
		public List<FiebBuyTaskRqdate> List
		{
			get { return this.ilisFiebBuyTaskRqdate; }
			set { this.ilisFiebBuyTaskRqdate = value; }
		}
	}
}
