/*
 * Extends LJResponse with one page of FxSaletask records and a total page count, so a caller can
 * step pageNum in GetBuytaskRequest from 0 up to totalPages minus 1.
 */
using System;
using System.Collections.Generic;
using TelteVel.Net.SPI.Com;
using DirectService.Server.Com.ROS.Model;

namespace DirectService.Server.Com.ROS
{
	public sealed class GetBuytaskResponse : LJResponse
	{
		private List<FxSaletask> ilisFxSaletask;
		public List<FxSaletask> saletasks
		{
			get { return this.ilisFxSaletask; }
			set { this.ilisFxSaletask = value; }
		}
		
		private Int32 iintTotalPages;
		/// <summary>
		/// 总页数
		/// </summary>
		public Int32 totalPages
		{
			get { return this.iintTotalPages; }
			set { this.iintTotalPages = value; }
		}
	}
}
