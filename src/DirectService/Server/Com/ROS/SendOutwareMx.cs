using TelteVel.Net.SPI.Com;
using System.Collections.Generic;
using DirectService.Server.Com.ROS.Model;

namespace DirectService.Server.Com.ROS
{
    /// <summary>
    /// 发货明细
    /// </summary>
    
    public sealed class SendOutwareMxRequest : ITokenRequest<SendOutwareMxResponse>
    {
        #region 输入参数

        /// <summary>
        /// 令牌
        /// </summary>
        
		public string token { get; set; }

		/// <summary>
		/// 附言
		/// </summary>
		public string postscript { get; set; }
		
		/// <summary>
		/// 明细列表
		/// </summary>
		public List<FxSaletaskmx> mxs { get; set; }
		#endregion
		
		#region 构造方法
		/// <summary>
		/// 获取接口名称
		/// </summary>
		public string GetApiName() => "SendOutwareMx";
		#endregion
    }
    
    /// <summary>
    /// Response for SendOutwareMx. It returns nothing about the shipped lines, so the caller must
    /// keep its own mxs list to know which details were sent.
    /// </summary>
    public sealed class SendOutwareMxResponse : LJResponse
    {
    	
    }
}
