/*
 * Declares an upload request for a batch of files and its empty response. GetApiName returns a
 * fixed name, and the Obsolete attribute flags each use with a warning rather than an error.
 */
using System;
using System.Collections.Generic;
using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    /// <summary>
    /// 上传一批附件到文件服务端
    /// </summary>
    [Obsolete("停用,改用UpdateFileFj")]
    public sealed class PushFilesRequest : ITokenRequest<PushFilesResponse>
    {
        #region ILJRequest<PushFilesResponse> 成员

        public string GetApiName()
        {
            return "PushFiles";
        }
        #endregion


        public string token { get; set; }


        public string Opemp { get; set; }

        public List<FxFileFj> Files { get; set; }
    }

    public sealed class PushFilesResponse : LJResponse
    {
    }
}
