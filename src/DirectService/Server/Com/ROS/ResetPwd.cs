using TelteVel.Net.SPI.Com;
using DirectService.Server.Com.ROS.Model;

namespace DirectService.Server.Com.ROS
{
    /// <summary>
    /// 重置用户密码
    /// </summary>
    
    public sealed class ResetPwdRequest : ITokenRequest<ResetPwdResponse>
    {
        #region 输入参数

        /// <summary>
        /// 令牌
        /// </summary>
        
		public string token { get; set; }

		/// <summary>
		/// 用户ID
		/// </summary>
		public int userid { get; set; }
		
		/// <summary>
		/// 密码
		/// </summary>
		public string pwd { get; set; }
		#endregion
		
		#region 构造方法
		/// <summary>
		/// 获取接口名称
		/// </summary>
		public string GetApiName() => "ResetPwd";
		#endregion
    }
    
    /// <summary>
    /// Response for ResetPwd. It is empty, so the new password is never echoed back; userid is an
    /// int here while other calls pass ids as strings.
    /// </summary>
    public sealed class ResetPwdResponse : LJResponse
    {
    	
    }
}
