using TelteVel.Net.SPI.Com;
using DirectService.Server.Com.ROS.Model;

namespace DirectService.Server.Com.ROS
{
    /// <summary>
    /// 驳回销售任务
    /// </summary>
    
    public sealed class RejectOutwareRequest : ITokenRequest<RejectOutwareResponse>
    {
        #region 输入参数

        /// <summary>
        /// 令牌
        /// </summary>
        
		public string token { get; set; }

		/// <summary>
		/// 销售任务编号
		/// </summary>
		public string sn { get; set; }
		
		/// <summary>
		/// 附言
		/// </summary>
		public string postscript { get; set; }
		#endregion
		
		#region 构造方法
		/// <summary>
		/// 获取接口名称
		/// </summary>
		public string GetApiName() => "RejectOutware";
		#endregion
    }
    
    /// <summary>
    /// Response for RejectOutware. It is empty, so the caller must keep the sales task sn it sent
    /// to relate the result to that task.
    /// </summary>
    public sealed class RejectOutwareResponse : LJResponse
    {
    	
    }
}
