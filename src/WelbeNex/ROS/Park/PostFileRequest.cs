/*
 * Declares a file submission: the request sends raw bytes, a file type and a token under a fixed
 * API name, and the response returns an md5 string for the stored file.
 */
using TelteVel.Net.SPI.Com;

namespace WelbeNex.ROS.Park
{
    /// <summary>
    /// 提交文件
    /// </summary>
    public sealed class PostFileRequest : ILJRequest<PostFileResponse>
    {
        #region ILJRequest<PostFileResponse> 成员

        public string GetApiName()
        {
            return "PostFile";
        }

        #endregion

        public string token { get; set; }

        public byte[] filedata { get; set; }
        /// <summary>
        /// 文件类型（扩展名）
        /// </summary>
        public string fileType { get; set; }
    }

    public sealed class PostFileResponse : TelteVel.Net.SPI.Com.LJResponse
    {
        public string md5 { get; set; }
    }
}
