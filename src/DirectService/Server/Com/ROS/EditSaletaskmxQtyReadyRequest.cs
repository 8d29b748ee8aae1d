/*
 * Sends a token and a list of FxSaletaskmx rows for the EditSaletaskmxQtyReady operation; the
 * paired response declares no members.
 */
using System;
using System.Collections.Generic;
using TelteVel.Net;
using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
	public sealed class EditSaletaskmxQtyReadyRequest : ITokenRequest<EditSaletaskmxQtyReadyResponse>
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
		/// Uses the same row type that GetBuytaskmxResponse.mxs returns, so fetched rows can be
		/// passed back here.
		/// </summary>
		private List<FxSaletaskmx> ilisFxSaletaskmx;
		public List<FxSaletaskmx> list
		{
			get { return this.ilisFxSaletaskmx; }
			set { this.ilisFxSaletaskmx = value; }
		}
		
		public string GetApiName()
		{
			return "EditSaletaskmxQtyReady";
		}
	}
}
