using TelteVel.Net.SPI.Com;
using System.Collections.Generic;
using DirectService.Server.Com.ROS.Model;

namespace DirectService.Server.Com.ROS
{
    /// <summary>
    /// 将物料配置信息发送到指定的公司
    /// </summary>
    
    public sealed class SendMtrlConfigRequest : ITokenRequest<SendMtrlConfigResponse>
    {
        #region 输入参数

        /// <summary>
        /// 令牌
        /// </summary>
        
		public string token { get; set; }

		/// <summary>
		/// 压注类型数据
		/// </summary>
		public List<FxPztypeDef> pztype { get; set; }
		
		/// <summary>
		/// 压注类型明细数据
		/// </summary>
		public List<FxPztypeMx> pztypemx { get; set; }
		
		/// <summary>
		/// 配置种类数据
		/// </summary>
		public List<FxConfigureType> contype { get; set; }
		
		/// <summary>
		/// 配置规则数据
		/// </summary>
		public List<FxConfigureCode> concode { get; set; }
		
		/// <summary>
		/// 型材样式数据
		/// </summary>
		public List<FxConfigureCodemx> concodemx { get; set; }
		
		/// <summary>
		/// 规则对应的样式数据
		/// </summary>
		public List<FxConfigureCodemxRule> concodemxrule { get; set; }
		
		/// <summary>
		/// 物料配置数据
		/// </summary>
		public List<FxMtrlConfigure> mtrlcon { get; set; }
		
		/// <summary>
		/// 物料配置数据2
		/// </summary>
		public List<FxMtrlConfigure2> mtrlcon2 { get; set; }
		
		/// <summary>
		/// 颜色数据
		/// </summary>
		public List<FxColor> col { get; set; }
		
		/// <summary>
		/// 颜色对应压注数据
		/// </summary>
		public List<FxColorPcode> pcode { get; set; }
		
		/// <summary>
		/// 颜色对应木纹数据
		/// </summary>
		public List<FxColorWood> wood { get; set; }
		#endregion
		
		#region 构造方法
		/// <summary>
		/// 获取接口名称
		/// </summary>
		public string GetApiName() => "SendMtrlConfig";
		#endregion
    }
    
    /// <summary>
    /// Response for SendMtrlConfig. It is empty although the request holds eleven lists, from
    /// injection types through colour wood data, so the reply gives no count or per-list result for
    /// what was sent.
    /// </summary>
    public sealed class SendMtrlConfigResponse : LJResponse
    {
    	
    }
}
