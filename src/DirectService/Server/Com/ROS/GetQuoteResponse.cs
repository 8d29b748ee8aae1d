/*
 * Response for GetQuote holding a list of FxQuote entries and a totalPages count.
 */
using System.Collections.Generic;
using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
	public sealed class GetQuoteResponse : LJResponse
	{
		public int totalPages { get; set; }

		public List<FxQuote> list { get; set; }
	}
}
