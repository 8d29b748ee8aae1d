/*
 * Gathers a feedback submission for the FeedbackBuytask operation: an access token, an original
 * document number, three free-text strings and a list of FiebBuyTaskMx detail rows. The paired
 * FeedbackBuytaskResponse adds nothing to LJResponse, so only what LJResponse holds comes back.
 */
using System;
using System.Collections.Generic;
using TelteVel.Net;
using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
	public sealed class FeedbackBuytaskRequest : ITokenRequest<FeedbackBuytaskResponse>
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
		/// All four string fields are null when unassigned, and nothing here trims or validates
		/// them.
		/// </summary>
		private String istrOrisn;
		/// <summary>
		/// 原单据号
		/// </summary>
		public String orisn
		{
			get { return this.istrOrisn; }
			set { this.istrOrisn = value; }
		}
		
		private String istrRedscrp;
		/// <summary>
		/// 备库片名
		/// </summary>
		public String redscrp
		{
			get { return this.istrRedscrp; }
			set { this.istrRedscrp = value; }
		}
		
		private String istrRedscrp2;
		/// <summary>
		/// 备库加工
		/// </summary>
		public String redscrp2
		{
			get { return this.istrRedscrp2; }
			set { this.istrRedscrp2 = value; }
		}
		
		private String istrPostscript;
		/// <summary>
		/// 底纸处理
		/// </summary>
		public String postscript
		{
			get { return this.istrPostscript; }
			set { this.istrPostscript = value; }
		}
		
		/// <summary>
		/// Detail rows are held by reference and stay null until assigned.
		/// </summary>
		private List<FiebBuyTaskMx> ilisFiebBuyTaskMx;
		/// <summary>
		/// 明细
		/// </summary>
		public List<FiebBuyTaskMx> mxs
		{
			get { return this.ilisFiebBuyTaskMx; }
			set { this.ilisFiebBuyTaskMx = value; }
		}
		
		public string GetApiName()
		{
			return "FeedbackBuytask";
		}
	}
}
