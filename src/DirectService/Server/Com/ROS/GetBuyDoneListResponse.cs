/*
 * Extends LJResponse with a list of FiebPacket records, shaped exactly like
 * GetBuyToDoListResponse.
 */
using System.Collections.Generic;
using TelteVel.Net.SPI.Com;
using DirectService.Server.Com.ROS.Model;

namespace DirectService.Server.Com.ROS
{
	public sealed class GetBuyDoneListResponse : LJResponse
	{
		private List<FiebPacket> ilisFiebPacket;
		/// <summary>
		/// 下级任务单
		/// </summary>
		public List<FiebPacket> packets
		{
			get { return this.ilisFiebPacket; }
			set { this.ilisFiebPacket = value; }
		}
	}
}
