/*
 * Sends a token and a list of FxSptPriceChangemx rows for the GetAuditSptPriceByFxmtrlid
 * operation. Answers come back as rows of the same type in RspList.
 */
using System;
using System.Collections.Generic;
using TelteVel.Net;
using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
	public sealed class GetAuditSptPriceByFxmtrlidRequest : ITokenRequest<GetAuditSptPriceByFxmtrlidResponse>
	{
		private String accessToken;
		public String token
		{
			get { return this.accessToken; }
			set { this.accessToken = value; }
		}
		
		/// <summary>
		/// Same element type as AddSptPriceChangeRequest.sptpriceMxs.
		/// </summary>
		private List<FxSptPriceChangemx> ilisFxSptPriceChangemx;
		public List<FxSptPriceChangemx> ReqList
		{
			get { return this.ilisFxSptPriceChangemx; }
			set { this.ilisFxSptPriceChangemx = value; }
		}
		
		public string GetApiName()
		{
			return "GetAuditSptPriceByFxmtrlid";
		}
	}
}
