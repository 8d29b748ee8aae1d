/*
 * Carries a token and a list of FxWrkgrpJd records for the DelWrkgrpJd operation, with an empty
 * paired response.
 */
using System;
using System.Collections.Generic;
using TelteVel.Net;
using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
	public sealed class DelWrkgrpJdRequest : ITokenRequest<DelWrkgrpJdResponse>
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
		/// Same list type and property name as AddWrkgrpJdRequest, so one built list fits either
		/// request.
		/// </summary>
		private List<FxWrkgrpJd> ilisFxWrkgrpJd;
		/// <summary>
		/// 部门列表
		/// </summary>
		public List<FxWrkgrpJd> jds
		{
			get { return this.ilisFxWrkgrpJd; }
			set { this.ilisFxWrkgrpJd = value; }
		}
		
		public string GetApiName()
		{
			return "DelWrkgrpJd";
		}
	}
}
