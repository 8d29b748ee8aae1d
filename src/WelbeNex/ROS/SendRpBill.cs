using TelteVel.Net.SPI.Com;
using DirectService.Server.Com.ROS;
using WelbeNex.ROS.Model;

namespace WelbeNex.ROS
{
	/// <summary>
	/// 将报表单发送至报表服务
	/// </summary>
	
	public sealed class SendRpBillRequest : ITokenRequest<SendRpBillResponse>
	{
		/// <summary>
		/// 令牌
		/// </summary>
		public string token { get; set; }
		
		/// <summary>
		/// 报表单
		/// </summary>
		public FxRpBill rpbill { get; set; }
		
		#region 构造方法
		/// <summary>
		/// 获取接口名称
		/// </summary>
		public string GetApiName() => "SendRpBill";
		#endregion
	}

	/// <summary>
	/// 将报表单发送至报表服务
	/// </summary>
	public sealed class SendRpBillResponse : LJResponse
	{
		
	}
}
