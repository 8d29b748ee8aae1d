/*
 * Declares the request for changing a required date: a token, the operator, one task header and
 * its detail rows, sent under a fixed API name and paired with an empty response type.
 */
using System.Collections.Generic;
using DirectService.Server.Com.ROS;
using DirectService.Server.Com.ROS.Model;

namespace WelbeNex.ROS
{
    /// <summary>
    /// 修改要求日期
    /// </summary>
    public sealed class ModRequiredateRequest : ITokenRequest<ModRequiredateResponse>
    {
        #region ILJRequest<ModRequiredateResponse> 成员
        /// <summary>
        /// Returns a constant, so every instance reports the same name whatever its properties
        /// hold.
        /// </summary>
        public string GetApiName()
        {
            return "ModRequiredate";
        }

        #endregion

        #region ITokenRequest<ModRequiredateResponse> 成员

        public string token { get; set; }

        #endregion
        /// <summary>
        /// 操作人(任务单录入人)
        /// </summary>
        public string opemp { get; set; }
        /// <summary>
        /// 任务单
        /// </summary>
        public FxSaletask task { get; set; }
        /// <summary>
        /// 任务单明细
        /// </summary>
        public List<FxSaletaskmx>  taskmxs { get; set; }
    }

    public sealed class ModRequiredateResponse : TelteVel.Net.SPI.Com.LJResponse
    {

    }
}
