/*
 * Request for the "GetUsers" call by integer cusid, answered with Model.User entries in users.
 */
using System.Collections.Generic;

namespace Norlatro.Com
{
    public sealed class GetUsersRequest : ITokenRequest<GetUsersResponse>
    {
        public string token { get; set; }
        public int cusid { get; set; }
        public string GetApiName() { return "GetUsers"; }
    }



    public sealed class GetUsersResponse : TelteVel.Net.SPI.Com.LJResponse
    {
        public List<Model.User> users { get; set; }
    }

}
