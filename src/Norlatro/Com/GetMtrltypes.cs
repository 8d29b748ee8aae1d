/*
 * Token-only request for the "GetMtrltypes" call; its response returns Model.Mtrltype entries in
 * mtrltypes.
 */
using System.Collections.Generic;

namespace Norlatro.Com
{
    public sealed class GetMtrltypesRequest : ITokenRequest<GetMtrltypesResponse>
    {
        public string token { get; set; }
        public string GetApiName() { return "GetMtrltypes"; }
    }
    



    public sealed class GetMtrltypesResponse : TelteVel.Net.SPI.Com.LJResponse
    {
        public List<Model.Mtrltype> mtrltypes { get; set; }
    }

}
