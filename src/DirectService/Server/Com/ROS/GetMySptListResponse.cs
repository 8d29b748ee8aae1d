/*
 * Response for GetMySptList; the FxCompany list is lowercase list, unlike GetMyCustListResponse.
 */
using System.Collections.Generic;
using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
	public sealed class GetMySptListResponse : LJResponse
	{
		public List<FxCompany> list { get; set; }
	}
}
