/*
 * Response for GetReceSptPrice pairing one FiebSptPrice object with a list of FiebSptPricemx
 * entries.
 */
using System.Collections.Generic;
using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
	public sealed class GetReceSptPriceResponse : LJResponse
	{
		public FiebSptPrice sptPrice { get; set; }

		public List<FiebSptPricemx> sptPricemx { get; set; }
	}
}
