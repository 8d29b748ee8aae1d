/*
 * Reply for AddPrdpf, declaring no members of its own.
 */
using TelteVel.Net.SPI.Com;
using DirectService.Server.Com.ROS.Model;

namespace DirectService.Server.Com.ROS
{
    public sealed class AddPrdpfResponse : LJResponse
	{
	}
}
