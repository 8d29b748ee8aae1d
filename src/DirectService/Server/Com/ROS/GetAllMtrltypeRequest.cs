/*
 * Carries only an access token, so the operation name from GetApiName is the whole query; material
 * types come back in GetAllMtrltypeResponse.
 */
using System;
using TelteVel.Net;
using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
	public sealed class GetAllMtrltypeRequest : ITokenRequest<GetAllMtrltypeResponse>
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
			return "GetAllMtrltype";
		}
	}
}
