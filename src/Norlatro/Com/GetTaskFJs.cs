/*
 * Request for the "GetTaskFJs" call by integer taskid, answered with a list of Model.TaskFJ
 * entries in fjs.
 */
using System.Collections.Generic;

namespace Norlatro.Com
{

    public sealed class GetTaskFJsRequest : ITokenRequest<GetTaskFJsResponse>
    {
        public string token { get; set; }
        public int taskid { get; set; }
        public string GetApiName() { return "GetTaskFJs"; }
    }





    public sealed class GetTaskFJsResponse : TelteVel.Net.SPI.Com.LJResponse
    {
        public List<Model.TaskFJ> fjs { get; set; }
    }

}
