/*
 * Defines a token-bearing request that carries a list of raw byte arrays, with an empty response
 * type.
 */
using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;
using System.Collections.Generic;

namespace DirectService.Server.Com.ROS
{
    /// <summary>
    /// 上传点阵数据请求
    /// </summary>
    public sealed class UploadFileMapRequest : ITokenRequest<UploadFileMapResponse>
    {
        public string token { get; set; }
        /// <summary>
        /// 点阵数据
        /// </summary>
        public List<byte[]> fileDatas { get; set; }
        /// <summary>
        /// fileDatas stays null unless assigned; the request itself neither checks nor sizes the
        /// arrays.
        /// </summary>
        public string GetApiName()
        {
            return "UploadFileMap";
        }
    }
    public sealed class UploadFileMapResponse : LJResponse
    {
       
    }
}
