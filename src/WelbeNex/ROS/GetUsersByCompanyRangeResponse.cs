/*
 * Response for GetUsersByCompanyRange, which adds a users list of FxUser records to the base
 * response.
 */
using System.Collections.Generic;

namespace WelbeNex.ROS
{
    /// <summary>
    /// [按公司范围获取用户]返回数据
    /// </summary>
    public sealed class GetUsersByCompanyRangeResponse : TelteVel.Net.SPI.Com.LJResponse
    {
      public System.Collections.Generic.List<DirectService.Server.Com.ROS.Model.FxUser> users { get; set; }
    }
}
