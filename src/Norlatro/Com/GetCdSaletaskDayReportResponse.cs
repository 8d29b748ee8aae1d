/*
 * Response for GetCdSaletaskDayReport, returning the report as a list of Model.Task in tasks.
 */
using TelteVel.Net.SPI.Com;
using Norlatro.Com.Model;
using System.Collections.Generic;

namespace Norlatro.Com
{
    [LJApi("GetCdSaletaskDayReport")]
    public sealed class GetCdSaletaskDayReportResponse : LJResponse
    {
        public List<Model.Task> tasks { get; set; }
    }
}
