namespace DirectService.Server.Com.Models
{
    /// <summary>
    /// [用于页面解析的送货地址信息对象]
    /// </summary>
	public class Address
	{
		/// <summary>
		/// 地址编号Id
		/// </summary>
		public int addressid { get; set; }
		/// <summary>
		/// 送货对象
		/// </summary>
		public string cus_rep { get; set; }
		/// <summary>
		/// 客户电话
		/// </summary>
		public string cus_tele { get; set; }
		/// <summary>
		/// 送货地址
		/// </summary>
		public string cus_address { get; set; }
		/// <summary>
		/// 物流公司
		/// </summary>
		public string freight { get; set; }
		/// <summary>
		/// 物流公司电话
		/// </summary>
		public string freight_tele { get; set; }
		/// <summary>
		/// 是否是默认送货地址（0：不是；1：是）
		/// </summary>
		public int ifdefault { get; set; }
	}
}
