using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;
using System.Collections.Generic;

namespace DirectService.Server.Excutor.SCC
{
    /// <summary>
    /// 更新ERP图片和附件请求
    /// </summary>
    public sealed class UploadSaletaskFilesRequest : DirectService.Server.Com.ROS.ITokenRequest<UploadSaletaskFilesResponse>
    {
        public string GetApiName()
        {
            // Must match the server's API name; this class uses the ROS ITokenRequest.
            return "UploadSaletaskFiles";
        }
        public string token { get; set; }
        /// <summary>
        /// 供货单的内码
        /// </summary>
        public int taskid { get; set; }
        /// <summary>
        /// 供货单编号
        /// </summary>
        public string tid { get; set; }
        /// <summary>
        /// 供货单明细内码
        /// </summary>
        public int printid { get; set; }
        /// <summary>
        /// 附件列表
        /// </summary>
        public List<FxFileFj> files { get; set; }
        /// <summary>
        /// 要删除的图片或附件的printid
        /// </summary>
        public List<int> deletePrintids { get; set; }
        /// <summary>
        /// 客户端类型 0:Pda 1:Dw
        /// </summary>
        public int clientMode { get; set; }
    }
    /// <summary>
    /// Carries no fields beyond the shared response base.
    /// </summary>
    public sealed class UploadSaletaskFilesResponse : LJResponse
    {

    }
}
