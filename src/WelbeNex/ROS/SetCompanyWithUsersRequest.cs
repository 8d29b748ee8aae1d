/*
 * Declares a token-bearing request that sends lists of FxUser and FxCompany records together in
 * one call, paired with an empty response type.
 */
using DirectService.Server.Com.ROS;
using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;
using System.Collections.Generic;

namespace WelbeNex.ROS
{
    /// <summary>
    /// 更新客户/用户数据
    /// </summary>
    /// <returns>更新结果</returns>
    public sealed class SetCompanyWithUsersRequest : ITokenRequest<SetCompanyWithUsersResponse>
    {
        public string GetApiName()
        {
            return "SetCompanyWithUsers";
        }
        /// <summary>
        /// Nothing here initialises userList or comList, so either may be sent as null.
        /// </summary>
        public string token { get; set; }
        /// <summary>
        /// 用户数据集
        /// </summary>
        public List<FxUser> userList { get; set; }
        /// <summary>
        /// 客户数据集
        /// </summary>
        public List<FxCompany> comList { get; set; }
    }
    public sealed class SetCompanyWithUsersResponse : LJResponse
    {
       
    }
}
