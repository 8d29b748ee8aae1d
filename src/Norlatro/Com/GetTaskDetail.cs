/*
 * Request for the "GetTaskDetail" call by integer taskid. Its response bundles one Model.Task with
 * five lists: fjbacks, orders, wkps, barcodes and cubes. Its fjbacks list has the same type that
 * GetTaskFJBacksResponse returns on its own.
 */
using System.Collections.Generic;

namespace Norlatro.Com
{

    public sealed class GetTaskDetailRequest : ITokenRequest<GetTaskDetailResponse>
    {
        public string token { get; set; }
        public int taskid { get; set; }
        public string GetApiName() { return "GetTaskDetail"; }
    }





    public sealed class GetTaskDetailResponse : TelteVel.Net.SPI.Com.LJResponse
    {
        public Norlatro.Com.Model.Task task { get; set; }
        public List<Model.TaskFJBack> fjbacks { get; set; }
        public List<Model.TaskOrder> orders { get; set; }
        public List<Model.TaskOrderWkp> wkps { get; set; }
        public List<Model.TaskOrderBarcode> barcodes { get; set; }
        public List<Model.TaskCube> cubes { get; set; }
    }

}
