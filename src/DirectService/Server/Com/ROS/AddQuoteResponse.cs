/*
 * Reply for AddQuote; it adds no members to LJResponse.
 */
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    public sealed class AddQuoteResponse : LJResponse
	{
	}
}
