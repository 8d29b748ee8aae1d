/*
 * Pairs a token with one quote ID for the DelQuote operation and ties it to an empty response
 * type.
 */
using System;
using TelteVel.Net;
using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
	public sealed class DelQuoteRequest : ITokenRequest<DelQuoteResponse>
	{
		private String accessToken;
		/// <summary>
		/// 令牌
		/// </summary>
		public String token
		{
			get { return this.accessToken; }
			set { this.accessToken = value; }
		}
		
		/// <summary>
		/// Matches AuditQuoteRequest field for field; only GetApiName tells the two apart.
		/// </summary>
		private Int32 iintQuoteID;
		/// <summary>
		/// 报价单流水号
		/// </summary>
		public Int32 quoteid
		{
			get { return this.iintQuoteID; }
			set { this.iintQuoteID = value; }
		}
		
		public string GetApiName()
		{
			return "DelQuote";
		}
	}
}
