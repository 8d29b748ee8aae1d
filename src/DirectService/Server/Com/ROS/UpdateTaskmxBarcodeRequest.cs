using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;
using System.Collections.Generic;

namespace DirectService.Server.Com.ROS
{
    /// <summary>
    /// 更新供货单条码数
    /// </summary>
    /// <returns>更新结果</returns>
    public sealed class UpdateTaskmxBarcodeRequest : ITokenRequest<UpdateTaskmxBarcodeResponse>
    {
        /// <summary>
        /// 用户凭证
        /// </summary>
        public string token { get; set; }
        /// <summary>
        /// ERP业务员编码
        /// </summary>
        public string opemp { get; set; }
        /// <summary>
        /// 更新类型  1:更新实收量(条码数) 2:更新配送量
        /// </summary>
        public int flag { get; set; }
        /// <summary>
        /// 明细列表,无价格
        /// </summary>
        public List<FxBarcode> list { get; set; }
        public string GetApiName()
        {
            // flag 1 updates the received quantity (barcode count) and 2 updates the delivery
            // quantity; the lines carry no prices.
            return "UpdateTaskmxBarcode";
        }
    }
    /// <summary>
    /// Carries no fields beyond the shared response base.
    /// </summary>
    public sealed class UpdateTaskmxBarcodeResponse : LJResponse
    {
       
    }
}
