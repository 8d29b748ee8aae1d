/*
 * Response for GetOutwareLogByTaskid holding a list of FxOutwareLog entries in logs.
 */
using System.Collections.Generic;
using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
	public sealed class GetOutwareLogByTaskidResponse : LJResponse
	{
		public List<FxOutwareLog> logs { get; set; }
	}
}
