/*
 * Declares a lookup by md5: the request carries a token and the md5 string under a fixed API name,
 * and the response returns the file's bytes together with its type.
 */
using TelteVel.Net.SPI.Com;

namespace WelbeNex.ROS.Park
{
    /// <summary>
    /// 通过md5获取文件
    /// </summary>
    public sealed class GetFileByMd5Request : ILJRequest<GetFileByMd5Response>
    {
        #region ILJRequest<GetFileByMd5Response> 成员

        public string GetApiName()
        {
            return "GetFileByMd5";
        }

        #endregion


        public string token { get; set; }
        public string md5 { get; set; }
    }
    /// <summary>
    /// 通过md5获取文件
    /// </summary>
    public sealed class GetFileByMd5Response : TelteVel.Net.SPI.Com.LJResponse
    {
        public byte[] fileData { get; set; }

        public string fileType { get; set; }
    }
}
