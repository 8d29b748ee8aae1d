/*
 * Requests the detail rows of one purchase task by integer ID through the GetBuytaskmx operation.
 * The rows come back as FxSaletaskmx in GetBuytaskmxResponse.
 */
using System;
using TelteVel.Net;
using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
	public sealed class GetBuytaskmxRequest : ITokenRequest<GetBuytaskmxResponse>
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
		/// An unset ID reads as 0.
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
			return "GetBuytaskmx";
		}
	}
}
