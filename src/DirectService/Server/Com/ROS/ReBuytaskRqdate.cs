using TelteVel.Net.SPI.Com;
using System.Collections.Generic;
using DirectService.Server.Com.ROS.Model;

namespace DirectService.Server.Com.ROS
{
    /// <summary>
    /// 修改采购任务齐料日期申请
    /// </summary>
    
    public sealed class ReBuytaskRqdateRequest : ITokenRequest<ReBuytaskRqdateResponse>
    {
        #region 输入参数

        /// <summary>
        /// 令牌
        /// </summary>
        
		public string token { get; set; }

		/// <summary>
		/// 发送方(采购)的客户
		/// </summary>
		public string sendcusid { get; set; }
		
		/// <summary>
		/// 接收方(采购)的客户(必须是合同有关系的客户)
		/// </summary>
		public int receivereltype { get; set; }
		
		/// <summary>
		/// 接收方(采购)的客户相关联的客户(必须是合同有关系的客户)
		/// </summary>
		public int receiverelid { get; set; }
		
		/// <summary>
		/// 附言
		/// </summary>
		public string postscript { get; set; }
		
		/// <summary>
		/// 是否发送 1:发送 0:不发送
		/// </summary>
		public int ifsend { get; set; }
		
		/// <summary>
		/// 物料数据
		/// </summary>
		public List<FiebBuyTaskRqdate> reqlist { get; set; }
		#endregion
		
		#region 构造方法
		/// <summary>
		/// 获取接口名称
		/// </summary>
		public string GetApiName() => "ReBuytaskRqdate";
		#endregion
    }
    
    /// <summary>
    /// Response for ReBuytaskRqdate. It declares no members, so a caller learns the outcome only
    /// through what LJResponse itself carries; the date changes travel in reqlist of the request.
    /// </summary>
    public sealed class ReBuytaskRqdateResponse : LJResponse
    {
    	
    }


}
