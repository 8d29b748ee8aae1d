/*
 * Request for the "GetMtrlByCfg" call that takes two integers, flag and type, beside the token.
 * Its response returns Model.FxMtrldef rows in list.
 */
using System.Collections.Generic;

namespace DirectService.Server.Com.ROS
{
    public sealed class GetMtrlByCfgRequest : ITokenRequest<GetMtrlByCfgResponse>
    {
        public string token { get; set; }
        public int flag { get; set; }
        public int type { get; set; }
        public string GetApiName() { return "GetMtrlByCfg"; }
    }



    public sealed class GetMtrlByCfgResponse : TelteVel.Net.SPI.Com.LJResponse
    {
        public List<Model.FxMtrldef> list { get; set; }

    }

}
