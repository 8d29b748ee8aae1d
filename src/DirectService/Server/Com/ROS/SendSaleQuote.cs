using TelteVel.Net.SPI.Com;
using DirectService.Server.Com.ROS.Model;

namespace DirectService.Server.Com.ROS
{
    /// <summary>
    /// 销售任务发送成报价
    /// </summary>
    
    public sealed class SendSaleQuoteRequest : ITokenRequest<SendSaleQuoteResponse>
    {
        #region 输入参数

        /// <summary>
        /// 令牌
        /// </summary>
        
		public string token { get; set; }

		/// <summary>
		/// 报价ID
		/// </summary>
		public int quoteid { get; set; }
		
		/// <summary>
		/// 附言
		/// </summary>
		public string postscript { get; set; }
		#endregion
		
		#region 构造方法
		/// <summary>
		/// 获取接口名称
		/// </summary>
		public string GetApiName() => "SendSaleQuote";
		#endregion
    }
    
    /// <summary>
    /// Response for SendSaleQuote. It carries no data beyond LJResponse, so the result is tied to
    /// the request only through the quoteid the caller sent.
    /// </summary>
    public sealed class SendSaleQuoteResponse : LJResponse
    {
    	
    }
}
