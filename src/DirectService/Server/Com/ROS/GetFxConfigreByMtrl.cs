/*
 * Request for the "GetFxConfigreByMtrl" call that adds a free-text query string to the token. Its
 * response carries the same three lists, typeList, codeList and mxList, as GetFxConfigreResponse.
 */
using System.Collections.Generic;

namespace DirectService.Server.Com.ROS
{


    public sealed class GetFxConfigreByMtrlRequest : ITokenRequest<GetFxConfigreByMtrlResponse>
    {
        public string token { get; set; }
        public string query { get; set; }
        public string GetApiName() { return "GetFxConfigreByMtrl"; }
    }




    public sealed class GetFxConfigreByMtrlResponse : TelteVel.Net.SPI.Com.LJResponse
    {
        public List<Model.FxConfigureType> typeList { get; set; }
        public List<Model.FxConfigureCode> codeList { get; set; }
        public List<Model.FxConfigureCodemx> mxList { get; set; }

    }

}
