/*
 * Has the same token-only shape as GetBuyDoneListRequest; only the name returned by GetApiName
 * tells the two operations apart.
 */
using System;
using TelteVel.Net;
using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
	public sealed class GetBuyToDoListRequest : ITokenRequest<GetBuyToDoListResponse>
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
		
		public string GetApiName()
		{
			return "GetBuyToDoList";
		}
	}
}
