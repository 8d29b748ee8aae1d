/*
 * Request carrying a token and a Model.MsgType for the "CreateMsgType" call; its response class
 * adds no members to LJResponse.
 */
namespace DirectService.Server.Com.ROS
{
    public sealed class CreateMsgTypeRequest : ITokenRequest<CreateMsgTypeResponse>
    {
        public string GetApiName() { return "CreateMsgType"; }

        public string token { get; set; }
        public Model.MsgType type { get; set; }

    }




    public sealed class CreateMsgTypeResponse : TelteVel.Net.SPI.Com.LJResponse
    {
    }

}
