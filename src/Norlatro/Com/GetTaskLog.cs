/*
 * Request for the "GetTaskLog" call by taskid; its response returns oplog as one string, not a
 * list.
 */
namespace Norlatro.Com
{
    public sealed class GetTaskLogRequest : ITokenRequest<GetTaskLogResponse>
    {
        public string token { get; set; }
        public int taskid { get; set; }
        public string GetApiName() { return "GetTaskLog"; }
    }






    public sealed class GetTaskLogResponse : TelteVel.Net.SPI.Com.LJResponse
    {
        public string oplog { get; set; }
    }

}
