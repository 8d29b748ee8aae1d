/*
 * Request for the "GetTasks" call carrying status, querystr, cusid, erpuser and sys_mtrltypestr
 * beside the token. begin, end, pagesize and pagenum are nullable, so callers can leave them
 * unset. The response returns Model.Task entries in tasks.
 */
using System;
using System.Collections.Generic;

namespace Norlatro.Com
{

    public sealed class GetTasksRequest : ITokenRequest<GetTasksResponse>
    {
        public string token { get; set; }
        public int status { get; set; }
        public string querystr { get; set; }
        public int cusid { get; set; }
        public DateTime? begin { get; set; }
        public DateTime? end { get; set; }
        public int? pagesize { get; set; }
        public int? pagenum { get; set; }
        public string erpuser { get; set; }
        public string sys_mtrltypestr { get; set; }
        public string GetApiName() { return "GetTasks"; }
    }



    public sealed class GetTasksResponse : TelteVel.Net.SPI.Com.LJResponse
    {
        public List<Model.Task> tasks { get; set; }
    }

}
