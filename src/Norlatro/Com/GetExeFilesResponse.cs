/*
 * Response for GetExeFiles. fileDatas carries the file contents as byte arrays.
 */
using TelteVel.Net.SPI.Com;
using System.Collections.Generic;
namespace Norlatro.Com
{ 
    [LJApi("GetExeFiles", false)]
    public sealed class GetExeFilesResponse : LJResponse
    {
        public List<byte[]> fileDatas { get; set; }
    }
}
