/*
 * Request for GetExeFiles, naming the wanted files in fileNames. It carries no token and
 * implements ILJRequest instead of ITokenRequest.
 */
using TelteVel.Net.SPI.Com;
using System.Collections.Generic;
namespace Norlatro.Com
{
    [LJApi("GetExeFiles", false)]
    public sealed class GetExeFilesRequest : ILJRequest<GetExeFilesResponse>
    {
        public List<string> fileNames { get; set; }

        public string GetApiName()
        {
            return "GetExeFiles";
        }
    }
}
