/*
 * Token-only request for the "GetMsgTypes" call; its response returns the Model.MsgType records in
 * types.
 */
using System.Collections.Generic;

namespace DirectService.Server.Com.ROS
{
    public sealed class GetMsgTypesRequest : ITokenRequest<GetMsgTypesResponse>
    {
        public string GetApiName() { return "GetMsgTypes"; }

        public string token { get; set; }

    }




    public sealed class GetMsgTypesResponse : TelteVel.Net.SPI.Com.LJResponse
    {
        public List<Model.MsgType> types { get; set; }
    }

}
