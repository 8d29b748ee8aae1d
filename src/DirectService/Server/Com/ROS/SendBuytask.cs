/*
 * Request for the "SendBuytask" call, holding a token and an integer task ID; its interface
 * argument names SendBuytaskResponse as the type of the reply.
 */
using TelteVel.Net.SPI.Com;
using DirectService.Server.Com.ROS.Model;

namespace DirectService.Server.Com.ROS
{
    /// <summary>
    /// 采购任务发送至公司接口
    /// </summary>
    
    public sealed class SendBuytaskRequest : ITokenRequest<SendBuytaskResponse>
    {
        #region 输入参数

        /// <summary>
        /// 令牌
        /// </summary>
        
		public string token { get; set; }

		/// <summary>
		/// 任务ID
		/// </summary>
		public int taskid {get;set;}

		#endregion

		#region 构造方法
		/// <summary>
		/// 获取接口名称
		/// </summary>
		public string GetApiName() => "SendBuytask";
		#endregion
    }

    /// <summary>
    /// Adds no members, so this reply holds only what LJResponse defines.
    /// </summary>
    public sealed class SendBuytaskResponse : LJResponse
    {
    	
    }
}
