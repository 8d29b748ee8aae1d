/*
 * Response for GetReceQuote with one FiebQuote, a list of FiebQuoteMx entries and an integer
 * IfMatch value.
 */
using System.Collections.Generic;
using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
	public sealed class GetReceQuoteResponse : LJResponse
	{
		public FiebQuote Quote { get; set; }

		public List<FiebQuoteMx> QuoteMxs { get; set; }

		public int IfMatch { get; set; }
	}
}
