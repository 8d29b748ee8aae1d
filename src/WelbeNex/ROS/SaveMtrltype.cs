/*
 * Request for the "SaveMtrltype" call, holding a token and a single FxMtrltype record; its
 * interface argument names SaveMtrltypeResponse as the type of the reply.
 */
using TelteVel.Net.SPI.Com;
using DirectService.Server.Com.ROS.Model;
using Norlatro.Com;

namespace WelbeNex.ROS
{
    /// <summary>
    /// 存储物料类型
    /// </summary>
    
    public sealed class SaveMtrltypeRequest : ITokenRequest<SaveMtrltypeResponse>
    {
        #region 输入参数

        /// <summary>
		/// 令牌
		/// </summary>
		public string token { get; set; }

		/// <summary>
		/// 物料类型数据
		/// </summary>
		public FxMtrltype mtrltype { get; set; }
		#endregion
		
		#region 构造方法
		/// <summary>
		/// 获取接口名称
		/// </summary>
		public string GetApiName() => "SaveMtrltype";
		#endregion
    }
    
    /// <summary>
    /// Adds no members, so this reply holds only what LJResponse defines.
    /// </summary>
    public sealed class SaveMtrltypeResponse : LJResponse
    {
    	
    }
}
