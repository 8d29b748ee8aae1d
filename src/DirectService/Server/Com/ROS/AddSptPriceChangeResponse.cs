/*
 * Result type for AddSptPriceChange; it declares no members beyond LJResponse.
 */
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
	public sealed class AddSptPriceChangeResponse : LJResponse
	{
	}
}
