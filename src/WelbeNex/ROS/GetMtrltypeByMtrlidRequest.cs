/*
 * Request for the GetMtrltypeByMtrlid call, which sends a token and the integer fxmtrlid to look
 * up material categories.
 */
namespace WelbeNex.ROS
{
    /// <summary>
    /// [根据物料获取物料分类]请求参数
    /// </summary>
    public sealed class GetMtrltypeByMtrlidRequest : Norlatro.Com.ITokenRequest<GetMtrltypeByMtrlidResponse>
    {
        public string GetApiName() { return "GetMtrltypeByMtrlid"; }
        public string token { get; set; }
        public int fxmtrlid { get; set; }
    }
}
