/*
 * Carries a token, a price-change bill ID and an audit flag for the AuditSptPriceChange operation,
 * paired with an empty response.
 */
using System;
using TelteVel.Net;
using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
	public sealed class AuditSptPriceChangeRequest : ITokenRequest<AuditSptPriceChangeResponse>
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
		
		private Int32 iintBillID;
		/// <summary>
		/// 核价单ID
		/// </summary>
		public Int32 Billid
		{
			get { return this.iintBillID; }
			set { this.iintBillID = value; }
		}
		
		/// <summary>
		/// Int32 defaults to 0, so an unassigned flag reads as the first of the two documented
		/// states.
		/// </summary>
		private Int32 iintFlag;
		/// <summary>
		/// 0/1=未审核/已审核
		/// </summary>
		public Int32 Flag
		{
			get { return this.iintFlag; }
			set { this.iintFlag = value; }
		}
		
		public string GetApiName()
		{
			return "AuditSptPriceChange";
		}
	}
}
