/*
 * Request for the GetSptMtrltypeByCustomMtrl call that carries only a token; the generic parameter
 * fixes its response type.
 */
namespace DirectService.Server.Com.SCC
{
    /// <summary>
    /// [新的根据客户物料获得经销商档案的请求对象]
    /// </summary>
    public sealed class GetSptMtrltypeByCustomMtrlRequest : ROS.ITokenRequest<GetSptMtrltypeByCustomMtrlResponse>
    {
        public string token { get; set; }
        public string GetApiName() { return "GetSptMtrltypeByCustomMtrl"; }
    }
}
