/*
 * Response for GetMtrlWithRelationFilter holding a list of FxMtrldef entries and an AllPages
 * count.
 */
using System.Collections.Generic;
using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
	public sealed class GetMtrlWithRelationFilterResponse : LJResponse
	{
		public List<FxMtrldef> list { get; set; }

		public int AllPages { get; set; }
	}
}
