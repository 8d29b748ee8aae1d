/*
 * Response for GetCdSaletaskOvertime7Report. tasks carries the Model.Task entries it returns.
 */
using TelteVel.Net.SPI.Com;
using Norlatro.Com.Model;
using System.Collections.Generic;

namespace Norlatro.Com
{
    [LJApi("GetCdSaletaskOvertime7Report")]
    public sealed class GetCdSaletaskOvertime7ReportResponse : LJResponse
    {
        public List<Model.Task> tasks { get; set; }
    }
}
