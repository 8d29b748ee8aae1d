/*
 * Carries a token and a minutes value for the EditFxCompanyInterval operation, paired with an
 * empty response.
 */
using System;
using TelteVel.Net;
using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
	public sealed class EditFxCompanyIntervalRequest : ITokenRequest<EditFxCompanyIntervalResponse>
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
		/// No range check is applied here, so zero or negative values are stored as given.
		/// </summary>
		private Int32 icintInterval;
		/// <summary>
		/// 同步间隔分钟数
		/// </summary>
		public Int32 interval
		{
			get { return this.icintInterval; }
			set { this.icintInterval = value; }
		}
		
		public string GetApiName()
		{
			return "EditFxCompanyInterval";
		}
	}
}
