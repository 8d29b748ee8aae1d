/*
 * Response for GetMyCustList holding a List of FxCompany entries.
 */
using System.Collections.Generic;
using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
	public sealed class GetMyCustListResponse : LJResponse
	{
		public List<FxCompany> List { get; set; }
	}
}
