/*
 * Pairs a token-only request for the caller's own company with a flat response. The response holds
 * the company's profile fields plus its logo's MD5, file name and file type.
 */
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    /// <summary>
    /// 取本单位信息
    /// </summary>
    public sealed class GetFxCompanyRequest : ITokenRequest<GetFxCompanyResponse>
    {
        /// <summary>
        /// token
        /// </summary>
        public string token { get; set; }
        public string GetApiName()
        {
            return "GetFxCompany";
        }
    }

    /// <summary>
    /// 取本单位信息返回
    /// </summary>
    public sealed class GetFxCompanyResponse : LJResponse
    {
        /// <summary>
        /// The profile strings from here on default to null when the response does not set them.
        /// </summary>
        public string comname { get; set; }
        public string simplename { get; set; }
        public string custype { get; set; }
        public string tele { get; set; }
        public string address { get; set; }
        public string freight { get; set; }
        public string freight_tele { get; set; }
        public string usercode { get; set; }
        /// <summary>
        /// interval is the only numeric field in the response and defaults to 0 when not set.
        /// </summary>
        public int interval { get; set; }
        public string dscrp { get; set; }
        /// <summary>
        /// 图片MD5
        /// </summary>
        public string logoMd5 { get;set;}
        /// <summary>
        /// 文件名
        /// </summary>
        public string fileName { get; set; }
        /// <summary>
        /// 文件类型
        /// </summary>
        public string fileType { get; set; }
    }
}
