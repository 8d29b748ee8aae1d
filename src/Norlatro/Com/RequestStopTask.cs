using TelteVel.Net.SPI.Com;

namespace Norlatro.Com
{
    /// <summary>
    /// RequestStopTask API 请求描述
    /// </summary>
    public sealed class RequestStopTaskRequest : ITokenRequest<RequestStopTaskResponse>
    {

        public string token { get; set; }
        /// <summary>
        /// A non-nullable int, so an unset taskid goes out as zero rather than being left out.
        /// </summary>
        public int taskid { get; set; }
        /// <summary>
        /// 停线原因
        /// </summary>
        public string reason { get; set; }
        /// <summary>
        /// The endpoint is chosen by this literal, not by the class name.
        /// </summary>
        public string GetApiName()
        {
            return "RequestStopTask";
        }
    }
    /// <summary>
    /// RequestStopTask API 返回描述
    /// </summary>
    /// <seealso cref="TelteVel.Net.SPI.Com.LJResponse" />
    public sealed class RequestStopTaskResponse : LJResponse
    {
    }
}
