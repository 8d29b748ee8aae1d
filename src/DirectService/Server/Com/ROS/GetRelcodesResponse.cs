/*
 * Response for GetRelcodes carrying plain strings in relcodes, no model types.
 */
using System.Collections.Generic;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
	public sealed class GetRelcodesResponse : LJResponse
	{
		public List<string> relcodes { get; set; }
	}
}
