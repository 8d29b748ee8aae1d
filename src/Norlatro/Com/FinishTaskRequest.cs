/*
 * Request for FinishTask, identified by taskid and sent with a token. The paired response is
 * empty.
 */
using TelteVel.Net.SPI.Com;

namespace Norlatro.Com
{
    [LJApi("FinishTask")]
    public sealed class FinishTaskRequest : ITokenRequest<FinishTaskResponse>
    {
        public string token { get; set; }
        public int taskid { get; set; }

        public string GetApiName()
        {
            return "FinishTask";
        }
    }
}
