using TelteVel.Net.SPI.Com;
using DirectService.Server.Com.ROS.Model;

namespace DirectService.Server.Com.ROS
{
    /// <summary>
    /// 驳回报价的接口
    /// </summary>
    
    public sealed class RejectQuoteRequest : ITokenRequest<RejectQuoteResponse>
    {
        #region 输入参数

        /// <summary>
        /// 令牌
        /// </summary>
        
		public string token { get; set; }

		/// <summary>
		/// 报价编号
		/// </summary>
		public string sn { get; set; }
		
		/// <summary>
		/// 附言
		/// </summary>
		public string Postscript { get; set; }
		#endregion
		
		#region 构造方法
		/// <summary>
		/// 获取接口名称
		/// </summary>
		public string GetApiName() => "RejectQuote";
		#endregion
    }
    
    /// <summary>
    /// Response for RejectQuote. It carries no data beyond LJResponse; the request spells its note
    /// Postscript, unlike the lower-case postscript of the other calls.
    /// </summary>
    public sealed class RejectQuoteResponse : LJResponse
    {
    	
    }
}
