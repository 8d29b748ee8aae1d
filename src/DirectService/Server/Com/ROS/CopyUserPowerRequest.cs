/*
 * Names one source user and a list of target user IDs, plus a token, for the CopyUserPower
 * operation.
 */
using System;
using System.Collections.Generic;
using TelteVel.Net;
using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
	public sealed class CopyUserPowerRequest : ITokenRequest<CopyUserPowerResponse>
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
		
		private Int32 iintfromUserid;
		/// <summary>
		/// 从该用户
		/// </summary>
		public Int32 fromUserid
		{
			get { return this.iintfromUserid; }
			set { this.iintfromUserid = value; }
		}
		
		/// <summary>
		/// Left unassigned, the target list is null rather than empty; a null list and an empty
		/// list are different values to whatever reads this request.
		/// </summary>
		private List<Int32> ilisToUserids;
		/// <summary>
		/// 到这些用户
		/// </summary>
		public List<Int32> toUserids
		{
			get { return this.ilisToUserids; }
			set { this.ilisToUserids = value; }
		}
		
		public string GetApiName()
		{
			return "CopyUserPower";
		}
	}
}
