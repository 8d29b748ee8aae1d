/*
 * Response for GetExeMd5s, returning two parallel lists, FileNames and FileMD5s. A caller pairs
 * the entries by index.
 */
using TelteVel.Net.SPI.Com;
using System.Collections.Generic;
namespace Norlatro.Com
{
    [LJApi("GetExeMd5s", false)]
    public sealed class GetExeMd5sResponse : LJResponse
    {
        //服务器上文体的名字列表,如果加了临时目录 要把目录一并返回
        public List<string> FileNames { get; set; }
        //服务器上文件的MD5列表, 顺序和文件名的列表对应
        public List<string> FileMD5s { get; set; }

    }
}
