using System.Collections.Generic;
using DirectService.Server.Com.ROS.Model;

namespace DirectService.Server.Com.Models
{
	/// <summary>
	/// [购物车对象]
	/// </summary>
	public class CartItem
	{
		/// <summary>
		/// 购物车内分录ID
		/// </summary>
		public int? cartitemid { get; set; }
		/// <summary>
		/// 物料对象
		/// </summary>
		public MtrlItem mtrlitem { get; set; }
		/// <summary>
		/// 购物车状态(jue:经销商下单)
		/// </summary>
		public string status { get; set; }
		/// <summary>
		/// 板材色号
		/// </summary>
		public string woodcode { get; set; }
		/// <summary>
		/// 唯一条码:版本-色号-物料编码
		/// </summary>
		public string pcode { get; set; }
		/// <summary>
		/// 销售单价
		/// </summary>
		public decimal? price { get; set; }
		/// <summary>
		/// 生产价
		/// </summary>
		public decimal? price_ori { get; set; }

		/// <summary>
		/// 数量
		/// </summary>
		public int? num { get; set; }
		/// <summary>
		/// 明细描述
		/// </summary>
		public string mxdscrp { get; set; }

		/// <summary>
		/// 辅助描述
		/// </summary>
		public string mxdscrp2 { get; set; }

		/// <summary>
		/// 在制品数量
		/// </summary>
		public decimal sccorderqty { get; set; }
		/// <summary>
		/// 未审核未分配数量
		/// </summary>
		public decimal notauditnoallocqty { get; set; }

		/// <summary>
		/// 0:停用;1:正常
		/// </summary>
		public int? inuse { get; set; }

		/// <summary>
		/// 明细对象列表(套装明细)
		/// </summary>
		public List<CartItem> groupmxs { get; set; }

		/// <summary>
		/// 组合套装[分组]ID
		/// </summary>
		public int? groupid { get; set; }

		/// <summary>
		/// 组合套装文包名称
		/// </summary>
		public string groupname { get; set; }

		/// <summary>
		/// 配饰推荐的关联购物车编号
		/// </summary>
		public int? relcartid { get; set; }

        /// <summary>
        /// [明细]对应的打印机编号
        /// </summary>
        public int printid { get; set; }
    }
}
