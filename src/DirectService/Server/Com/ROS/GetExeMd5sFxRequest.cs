/*
 * Defines a request with no arguments and a response that gives file names and their MD5 strings
 * in two separate lists.
 */
using System.Collections.Generic;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    /// <summary>
    /// 接收文件包请求
    /// </summary>
    public sealed class GetExeMd5sFxRequest : ILJRequest<GetExeMd5sFxResponse>
    {
        /// <summary>
        /// The class declares no properties, not even a token, so this name is all the request
        /// carries.
        /// </summary>
        public string GetApiName()
        {
            return "GetExeMd5sFx";
        }
    }

    /// <summary>
    /// 接收文件包返回
    /// </summary>
    public sealed class GetExeMd5sFxResponse : LJResponse
    {
        /// <summary>
        /// 文件名
        /// </summary>
        public List<string> FileNames { get; set; }
        /// <summary>
        /// 文件MD5
        /// </summary>
        public List<string> FileMD5s { get; set; }
    }
}
