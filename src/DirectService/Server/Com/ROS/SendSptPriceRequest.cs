/*
 * Defines a token-bearing request carrying a price table's internal ID and a remark, paired with a
 * response type that adds no members to LJResponse.
 */
using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    /// <summary>
    /// 样品价格更新同步到ERP
    /// </summary>
    public sealed class SendSptPriceRequest : ITokenRequest<SendSptPriceResponse>
    {
        public string token { get; set; }
        /// <summary>
        /// ERP样品价格表主表内码
        /// </summary>
        public int Billid { get; set; }
        /// <summary>
        /// 价格更新单的备注
        /// </summary>
        public string Postscript { get; set; }
        public string GetApiName()
        {
            // A fixed literal, so every instance reports the same name whatever its field values.
            return "SendSptPrice";
        }
    }
    /// <summary>
    /// 样品价格更新同步到ERP返回
    /// </summary>
    public sealed class SendSptPriceResponse : LJResponse
    {
    }
}
