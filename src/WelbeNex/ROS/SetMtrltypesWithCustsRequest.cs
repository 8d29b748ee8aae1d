using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;
using Norlatro.Com;
using System.Collections.Generic;

namespace WelbeNex.ROS
{
    /// <summary>
    /// 客户优先级品种
    /// </summary>
    /// <returns>设置结果</returns>
    public sealed class SetMtrltypesWithCustsRequest : Norlatro.Com.ITokenRequest<SetMtrltypesWithCustsResponse>
    {
        public string GetApiName()
        {
            // Must match the server's API name; this class uses the Norlatro ITokenRequest, not
            // the TelteVel one.
            return "SetMtrltypesWithCusts";
        }
        /// <summary>
        /// Customers and their visible material types are sent together in one call.
        /// </summary>
        public string token { get; set; }
        /// <summary>
        /// 发生变化的客户
        /// </summary>
        public List<FxCompany> custList { get; set; }

        /// <summary>
        /// 客户可视品种
        /// </summary>
        public List<FxMtrltype> typeList { get; set; }
    }
    /// <summary>
    /// Carries no fields beyond the shared response base.
    /// </summary>
    public sealed class SetMtrltypesWithCustsResponse : LJResponse
    {
        
    }
}
