/*
 * Holds an access token and a list of FxWrkgrpJd records for the AddWrkgrpJd operation, paired
 * through the generic argument with an empty response type.
 */
using System;
using System.Collections.Generic;
using TelteVel.Net;
using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
	public sealed class AddWrkgrpJdRequest : ITokenRequest<AddWrkgrpJdResponse>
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
		/// Same shape as DelWrkgrpJdRequest; only the API name differs.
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
			return "AddWrkgrpJd";
		}
	}
}
