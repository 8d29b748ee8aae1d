using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
	/// <summary>
	/// 注册或更新公司信息
	/// </summary>
	public sealed class RegCompanyRequest : ILJRequest<RegCompanyResponse>
	{
		#region 输入参数

		/// <summary>
		/// 公司单位名称
		/// </summary>
		public string comname { get; set; }

		/// <summary>
		/// 客户简称(用户标识)
		/// </summary>
		public string simplename { get; set; }

		/// <summary>
		/// 客户类型
		/// </summary>
		public string custype { get; set; }

		/// <summary>
		/// 电话
		/// </summary>
		public string tele { get; set; }

		/// <summary>
		/// 地址
		/// </summary>
		public string address { get; set; }

		/// <summary>
		/// 货运公司
		/// </summary>
		public string freight { get; set; }
		
		/// <summary>
		/// 货运热线电话
		/// </summary>
		public string freight_tele { get; set; }

		/// <summary>
		/// Token
		/// </summary>
		public string token { get; set; }

		/// <summary>
		/// 说明
		/// </summary>
		public string dscrp { get; set; }
		
		/// <summary>
		/// 用户编码
		/// </summary>
		public string usercode { get; set; }
		
		/// <summary>
		/// 管理员登录密码
		/// </summary>
		public string psw { get; set; }

		/// <summary>
		/// 客户ID
		/// </summary>
		public string cusid { get; set; }

		/// <summary>
		/// 图片二进制数据
		/// </summary>
		public byte[] logoData { get; set; }
		
		/// <summary>
		/// 文件名
		/// </summary>
		public string fileName { get; set; }
		
		/// <summary>
		/// 文件类型
		/// </summary>
		public string fileType { get; set; }

		#endregion

		#region 构造方法

		/// <summary>
		/// 获取接口名称
		/// </summary>

		public string GetApiName() => "RegCompany";
		#endregion
	}

	/// <summary>
	/// 注册或更新公司信息
	/// </summary>
	public sealed class RegCompanyResponse: LJResponse
	{

	}
}
