using TelteVel.Net.SPI.Com;
using System.Collections.Generic;
using DirectService.Server.Com.ROS;
using DirectService.Server.Com.Models;
using DirectService.Server.Com.ROS.Model;

namespace DirectService.Server.Com.SCC
{
	/// <summary>
	/// 保存销售任务
	/// </summary>
	
	public sealed class SaveTaskRequest : ITokenRequest<SaveTaskResponse>
	{
		#region 输入参数

		/// <summary>
		/// 令牌
		/// </summary>
		public string token { get; set; }

		/// <summary>
		/// 销售任务基本信息
		/// </summary>
		public TaskInfo taskinfo { get; set; }
		
		/// <summary>
		/// 销售任务物料数据
		/// </summary>
		public List<CartItem> items { get; set; }
		
		/// <summary>
		/// 销售任务附件
		/// </summary>
		public List<FxSaletaskFj> fjs { get; set; }
		
		#endregion

		#region 构造方法
		/// <summary>
		/// 获取接口名称
		/// </summary>
		public string GetApiName() => "SaveTask";
		#endregion
	}

	/// <summary>
	/// 保存销售任务
	/// </summary>
	public sealed class SaveTaskResponse : LJResponse
	{
		
	}
}
