/*
 * Request for the "SendLjmail" call, holding a token and an integer Msgid; its interface argument
 * names SendLjmailResponse as the type of the reply.
 */
using TelteVel.Net.SPI.Com;
using DirectService.Server.Com.ROS.Model;

namespace DirectService.Server.Com.ROS
{
    /// <summary>
    /// 发送意见
    /// </summary>
    
    public sealed class SendLjmailRequest : ITokenRequest<SendLjmailResponse>
    {
        #region 输入参数

        /// <summary>
        /// 令牌
        /// </summary>
        
		public string token { get; set; }

		/// <summary>
		/// 意见ID
		/// </summary>
		public int Msgid { get; set; }
		#endregion
		
		#region 构造方法
		/// <summary>
		/// 获取接口名称
		/// </summary>
		public string GetApiName() => "SendLjmail";
		#endregion
    }
    
    /// <summary>
    /// Adds no members, so this reply holds only what LJResponse defines.
    /// </summary>
    public sealed class SendLjmailResponse : LJResponse
    {
    	
    }
}
