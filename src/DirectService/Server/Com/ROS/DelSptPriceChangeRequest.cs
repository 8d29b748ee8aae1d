/*
 * Sends a token and one price-change bill ID for the DelSptPriceChange operation, paired with a
 * response that declares no members.
 */
using System;
using TelteVel.Net;
using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
	public sealed class DelSptPriceChangeRequest : ITokenRequest<DelSptPriceChangeResponse>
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
		/// Unlike AuditSptPriceChangeRequest, no flag goes with the bill ID.
		/// </summary>
		private Int32 iintBillID;
		/// <summary>
		/// 核价单ID
		/// </summary>
		public Int32 Billid
		{
			get { return this.iintBillID; }
			set { this.iintBillID = value; }
		}
		
		public string GetApiName()
		{
			return "DelSptPriceChange";
		}
	}
}
