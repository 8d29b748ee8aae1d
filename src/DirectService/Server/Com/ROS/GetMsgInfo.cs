/*
 * Request for the "GetMsgInfo" call, keyed by an integer msgtypeid beside the token, answered with
 * Model.Message entries in info.
 */
using System.Collections.Generic;

namespace DirectService.Server.Com.ROS
{
    public sealed class GetMsgInfoRequest : ITokenRequest<GetMsgInfoResponse>
    {
        public string GetApiName() { return "GetMsgInfo"; }

        public string token { get; set; }
        public int msgtypeid { get; set; }

    }




    public sealed class GetMsgInfoResponse : TelteVel.Net.SPI.Com.LJResponse
    {
        public List<Model.Message> info { get; set; }
    }

}
