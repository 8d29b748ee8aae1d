/*
 * Response for GetCdSaletaskCusReturnReport. tasks holds the Model.Task rows of the report.
 */
using TelteVel.Net.SPI.Com;
using Norlatro.Com.Model;
using System.Collections.Generic;

namespace Norlatro.Com
{
    [LJApi("GetCdSaletaskCusReturnReport")]
    public sealed class GetCdSaletaskCusReturnReportResponse : LJResponse
    {
        public List<Model.Task> tasks { get; set; }
    }
}
