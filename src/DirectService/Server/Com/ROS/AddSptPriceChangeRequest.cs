/*
 * Carries a price-change bill header and its detail lines, together with an access token, for the
 * AddSptPriceChange operation. The generic argument pairs it with AddSptPriceChangeResponse, which
 * adds nothing to LJResponse.
 */
using System;
using System.Collections.Generic;
using TelteVel.Net;
using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
	public sealed class AddSptPriceChangeRequest : ITokenRequest<AddSptPriceChangeResponse>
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
		
		private FxSptPriceChange ifxSptPriceChange;
		public FxSptPriceChange sptprice
		{
			get { return this.ifxSptPriceChange; }
			set { this.ifxSptPriceChange = value; }
		}
		
		/// <summary>
		/// The list reference is stored exactly as assigned, without a copy, so later changes the
		/// caller makes to the list show through here.
		/// </summary>
		private List<FxSptPriceChangemx> ilisFxSptPriceChangemx;
		public List<FxSptPriceChangemx> sptpriceMxs
		{
			get { return this.ilisFxSptPriceChangemx; }
			set { this.ilisFxSptPriceChangemx = value; }
		}
		
		public string GetApiName()
		{
			return "AddSptPriceChange";
		}
	}
}
