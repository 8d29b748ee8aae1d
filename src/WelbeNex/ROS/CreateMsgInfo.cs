using TelteVel.Net.SPI.Com;
using System.Collections.Generic;
using DirectService.Server.Com.ROS.Model;
using Norlatro.Com;

namespace WelbeNex.ROS
{
    /// <summary>
    /// 创建信息发布储存数据
    /// </summary>
    
    public sealed class CreateMsgInfoRequest : ITokenRequest<CreateMsgInfoResponse>
    {
        #region 输入参数

        /// <summary>
		/// 令牌
		/// </summary>
		public string token { get; set; }

		/// <summary>
		/// 信息数据
		/// </summary>
		public Message message { get; set; }
		
		/// <summary>
		/// 附件数据
		/// </summary>
		public List<FxFileFj> files { get; set; }
		#endregion
		
		#region 构造方法
		/// <summary>
		/// 获取接口名称
		/// </summary>
		public string GetApiName() => "CreateMsgInfo";
		#endregion
    }
    
    /// <summary>
    /// Response for CreateMsgInfo. It returns no id of the stored message or its attachments, so
    /// the caller cannot refer to them from this reply.
    /// </summary>
    public sealed class CreateMsgInfoResponse : LJResponse
    {
    	
    }
}
