/*
 * Request for the GetUsersByCompanyRange call, which sends a token and an integer comid and
 * implements the DirectService ITokenRequest interface.
 */
namespace WelbeNex.ROS
{
    /// <summary>
    /// [按公司范围获取用户]请求参数
    /// </summary>
    public sealed class GetUsersByCompanyRangeRequest : DirectService.Server.Com.ROS.ITokenRequest<GetUsersByCompanyRangeResponse>
    {
        public string GetApiName() { return "GetUsersByCompanyRange"; }
        public string token { get; set; }
        public int comid { get; set; }
    }
}
