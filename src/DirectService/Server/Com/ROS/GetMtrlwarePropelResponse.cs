/*
 * Response holding a List of FxMtrlwarePropel entries and a totalPages count, built on LJResponse.
 */
using System.Collections.Generic;
using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
	public sealed class GetMtrlwarePropelResponse : LJResponse
	{
		public List<FxMtrlwarePropel> List { get; set; }

		public int totalPages { get; set; }
	}
}
