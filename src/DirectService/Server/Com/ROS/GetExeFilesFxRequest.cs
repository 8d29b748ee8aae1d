/*
 * Asks for files by name and gets each file's contents back as a byte array in FileDatas.
 */
using System.Collections.Generic;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    /// <summary>
    /// 根据名称取文件包请求
    /// </summary>
    public sealed class GetExeFilesFxRequest : ILJRequest<GetExeFilesFxResponse>
    {
        /// <summary>
        /// No token property is declared here, since this request implements ILJRequest rather than
        /// ITokenRequest.
        /// </summary>
        public List<string> FileNames { get; set; }
        public string GetApiName()
        {
            return "GetExeFilesFx";
        }
    }

    /// <summary>
    /// 根据名称取文件包返回
    /// </summary>
    public sealed class GetExeFilesFxResponse : LJResponse
    {
        public List<byte[]> FileDatas { get; set; }
    }
}
