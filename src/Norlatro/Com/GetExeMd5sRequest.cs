/*
 * Request for GetExeMd5s with no fields at all: it carries neither a token nor parameters.
 */
using TelteVel.Net.SPI.Com;
namespace Norlatro.Com { 
    [LJApi("GetExeMd5s", false)]
    public sealed class GetExeMd5sRequest : ILJRequest<GetExeMd5sResponse>
    {
        public string GetApiName()
        {
            return "GetExeMd5s";
        }
    }
}
