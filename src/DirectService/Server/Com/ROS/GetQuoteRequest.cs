/*
 * Request for the paged GetQuote call, carrying a token, pageSize and pageNum, a likeStr text and
 * two dates.
 */
using System;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
	public sealed class GetQuoteRequest : ITokenRequest<GetQuoteResponse>
	{
		public string token { get; set; }

		public int pageSize { get; set; }

		public int pageNum { get; set; }

		/// <summary>
		/// Unset dates stay DateTime.MinValue, since DateTime is a value type.
		/// </summary>
		public DateTime dateA { get; set; }

		public DateTime dateZ { get; set; }

		public string likeStr { get; set; }

		public string GetApiName()
		{
			return "GetQuote";
		}
	}
}
