/*
 * Token-only request for the "GetFxConfigre" call. Its response returns three lists:
 * Model.FxConfigureType in typeList, FxConfigureCode in codeList and FxConfigureCodemx in mxList.
 */
using System.Collections.Generic;

namespace DirectService.Server.Com.ROS
{
    public sealed class GetFxConfigreRequest : ITokenRequest<GetFxConfigreResponse>
    {
        public string token { get; set; }
        public string GetApiName() { return "GetFxConfigre"; }
    }




    public sealed class GetFxConfigreResponse : TelteVel.Net.SPI.Com.LJResponse
    {
        public List<Model.FxConfigureType> typeList { get; set; }
        public List<Model.FxConfigureCode> codeList { get; set; }
        public List<Model.FxConfigureCodemx> mxList { get; set; }

    }

}
