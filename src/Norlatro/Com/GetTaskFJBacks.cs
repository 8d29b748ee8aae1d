/*
 * Request for the "GetTaskFJBacks" call by taskid. Its response holds only the Model.TaskFJBack
 * list, the same list GetTaskDetailResponse also carries.
 */
using System.Collections.Generic;

namespace Norlatro.Com
{

    public sealed class GetTaskFJBacksRequest : ITokenRequest<GetTaskFJBacksResponse>
    {
        public string token { get; set; }
        public int taskid { get; set; }
        public string GetApiName() { return "GetTaskFJBacks"; }
    }





    public sealed class GetTaskFJBacksResponse : TelteVel.Net.SPI.Com.LJResponse
    {
        public List<Model.TaskFJBack> fjbacks { get; set; }
    }

}
