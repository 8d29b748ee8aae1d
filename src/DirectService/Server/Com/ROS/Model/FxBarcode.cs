using System;

namespace DirectService.Server.Com.ROS.Model
{
	/// <summary>
	/// [条码公司档案]
	/// </summary>
	public sealed class FxBarcode
	{
		/// <summary>
		/// 销售任务单Id
		/// </summary>
		public int taskid { get; set; }
		/// <summary>
		/// 关联编码
		/// </summary>
		public string fiebrelcode { get; set; }
		/// <summary>
		/// 条码编码
		/// </summary>
		public string barcode { get; set; }
		/// <summary>
		/// 外仓单号
		/// </summary>
		public string outwarecode { get; set; }
		/// <summary>
		/// 物料编码
		/// </summary>
		public string mtrlcode { get; set; }

		/// <summary>
		/// 物料名称
		/// </summary>
		public string mtrlname { get; set; }

		/// <summary>
		/// 规格型号
		/// </summary>
		public string mtrlmode { get; set; }

		/// <summary>
		/// JU销售;AP采购
		/// </summary>
		public string status { get; set; }

		/// <summary>
		/// 板材色号编码
		/// </summary>
		public string woodcode { get; set; }

		/// <summary>
		/// 板材色号条码
		/// </summary>
		public string pcode { get; set; }

		/// <summary>
		/// 客户数量
		/// </summary>
		public decimal qty { get; set; }

		/// <summary>
		/// 明细中该物料对应的|自动计算得到的物料数量
		/// </summary>
		public decimal packqty { get; set; }
		/// <summary>
		/// 出仓日期
		/// </summary>
		public DateTime outwaredate { get; set; }
		/// <summary>
		/// 司机姓名
		/// </summary>
		public string freight_emp { get; set; }
		/// <summary>
		/// 司机电话
		/// </summary>
		public string freight_phone { get; set; }
	}
}
