using TelteVel.Net.SPI.Com;
using DirectService.Server.Com.ROS.Model;

namespace DirectService.Server.Com.ROS
{
    /// <summary>
    /// 驳回采购任务
    /// </summary>
    
    public sealed class RejectBuytaskRequest : ITokenRequest<RejectBuytaskResponse>
    {
        #region 输入参数

        /// <summary>
        /// 令牌
        /// </summary>
        
		public string token { get; set; }

		/// <summary>
		/// 采购任务ID
		/// </summary>
		public string tid { get; set; }
		
		/// <summary>
		/// 驳回员工
		/// </summary>
		public string opemp { get; set; }
		
		/// <summary>
		/// 驳回原因
		/// </summary>
		public string reason { get; set; }
		#endregion
		
		#region 构造方法
		/// <summary>
		/// 获取接口名称
		/// </summary>
		public string GetApiName() => "RejectBuytask";
		#endregion
    }
    
    /// <summary>
    /// Response for RejectBuytask. It adds nothing to LJResponse, so the rejected task is known
    /// only by the tid, opemp and reason the caller sent.
    /// </summary>
    public sealed class RejectBuytaskResponse : LJResponse
    {
    	
    }
}
