/*
 * Wraps a token and one purchase-task ID for the DelBuytask operation; the paired response adds
 * nothing to LJResponse.
 */
using System;
using TelteVel.Net;
using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
	public sealed class DelBuytaskRequest : ITokenRequest<DelBuytaskResponse>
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
		/// Same field shape as GetBuytaskmxRequest; an unset ID reads as 0.
		/// </summary>
		private Int32 iinttaskID;
		/// <summary>
		/// 采购任务流水号
		/// </summary>
		public Int32 taskid
		{
			get { return this.iinttaskID; }
			set { this.iinttaskID = value; }
		}
		
		public string GetApiName()
		{
			return "DelBuytask";
		}
	}
}
