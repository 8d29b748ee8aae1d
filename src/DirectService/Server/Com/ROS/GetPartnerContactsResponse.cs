/*
 * Response for GetPartnerContacts with two separate lists: FxCompany entries in Companies, FxUser
 * entries in Users.
 */
using System.Collections.Generic;
using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
	public sealed class GetPartnerContactsResponse : LJResponse
	{
		public List<FxCompany> Companies { get; set; }

		public List<FxUser> Users { get; set; }
	}
}
