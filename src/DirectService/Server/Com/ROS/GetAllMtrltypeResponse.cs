/*
 * Extends LJResponse with a single list of FxMtrltype records, which stays null until something
 * assigns it.
 */
using System.Collections.Generic;
using TelteVel.Net.SPI.Com;
using DirectService.Server.Com.ROS.Model;

namespace DirectService.Server.Com.ROS
{
	public sealed class GetAllMtrltypeResponse : LJResponse
	{
		private List<FxMtrltype> ilisFxMtrltype;
		/// <summary>
		/// 材料分类
		/// </summary>
		public List<FxMtrltype> mtrltypes
		{
			get { return this.ilisFxMtrltype; }
			set { this.ilisFxMtrltype = value; }
		}
	}
}
