using TelteVel.Net.SPI.Com;
using System.Collections.Generic;
using DirectService.Server.Com.ROS.Model;

namespace DirectService.Server.Com.ROS
{
    /// <summary>
    /// 进行报价
    /// </summary>
    
    public sealed class SendQuoteRequest : ITokenRequest<SendQuoteResponse>
    {
        #region 输入参数

        /// <summary>
        /// 令牌
        /// </summary>
        
		public string token { get; set; }

		/// <summary>
		/// 原编号
		/// </summary>
		public string oriSN { get; set; }
		
		/// <summary>
		/// 附言
		/// </summary>
		public string postscript { get; set; }
		
		/// <summary>
		/// 报价明细
		/// </summary>
		public List<FiebSptPricemx> mxs { get; set; }
		#endregion
		
		#region 构造方法
		/// <summary>
		/// 获取接口名称
		/// </summary>
		public string GetApiName() => "SendQuote";
		#endregion
    }
    
    /// <summary>
    /// Response for SendQuote. It is empty, so no new quote number comes back; the caller knows the
    /// quote only through the oriSN it sent.
    /// </summary>
    public sealed class SendQuoteResponse : LJResponse
    {
    	
    }
}
