/*
 * Response for GetErpuserDayReport. tasks holds the Model.Task entries for the requested range.
 */
using TelteVel.Net.SPI.Com;
using Norlatro.Com.Model;
using System.Collections.Generic;

namespace Norlatro.Com
{
    [LJApi("GetErpuserDayReport")]
    public sealed class GetErpuserDayReportResponse : LJResponse
    {
        public List<Model.Task> tasks { get; set; }
    }
}
