/*
 * Request for the GetMtrltypeByCustid call, which sends a token and the integer custcomid to look
 * up material categories.
 */
namespace WelbeNex.ROS
{
    /// <summary>
    /// [根据客户获取物料分类]请求参数
    /// </summary>
    public sealed class GetMtrltypeByCustidRequest : Norlatro.Com.ITokenRequest<GetMtrltypeByCustidResponse>
    {
        public string GetApiName() { return "GetMtrltypeByCustid"; }
        public string token { get; set; }
        public int custcomid { get; set; }
    }
}
