/*
 * Response for GetPartnerUsersByRelid holding a list of FxUser entries in users.
 */
using System.Collections.Generic;
using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
	public sealed class GetPartnerUsersByRelidResponse : LJResponse
	{
		public List<FxUser> users { get; set; }
	}
}
