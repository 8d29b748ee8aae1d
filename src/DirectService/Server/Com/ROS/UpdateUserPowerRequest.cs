/*
 * Packages a token-bearing request that sends a user's internal ID with a list of FxUserPower
 * entries, and a response type with no members of its own.
 */
using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;
using System.Collections.Generic;

namespace DirectService.Server.Com.ROS
{
    /// <summary>
    /// 更新用户权限
    /// </summary>
    /// <returns>权限列表</returns>
    public sealed class UpdateUserPowerRequest : ITokenRequest<UpdateUserPowerResponse>
    {
        public string token { get; set; }
        /// <summary>
        /// SCC用户内码
        /// </summary>
        public int Userid { get; set; }
        /// <summary>
        /// 权限列表
        /// </summary>
        public List<FxUserPower> List { get; set; }
        /// <summary>
        /// Userid is an int, so a request left unset sends 0 rather than no value.
        /// </summary>
        public string GetApiName()
        {
            return "UpdateUserPower";
        }
    }
    public sealed class UpdateUserPowerResponse : LJResponse
    {
    }
}
