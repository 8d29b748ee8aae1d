/*
 * Reply type for EditMtrlDscrp with no members of its own.
 */
namespace WelbeNex.ROS {
    using TelteVel.Net.SPI.Com;

    public sealed class EditMtrlDscrpResponse : LJResponse
    {
    }
}
