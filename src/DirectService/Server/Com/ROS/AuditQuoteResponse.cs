/*
 * Result type for AuditQuote; it declares nothing beyond LJResponse.
 */
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
	public sealed class AuditQuoteResponse : LJResponse
	{
	}
}
