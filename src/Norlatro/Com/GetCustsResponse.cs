/*
 * Response for GetCusts, holding the returned Model.Cust items in custs.
 */
using TelteVel.Net.SPI.Com;
using Norlatro.Com.Model;
using System.Collections.Generic;

namespace Norlatro.Com
{
    [LJApi("GetCusts")]
    public sealed class GetCustsResponse : LJResponse
    {
        public List<Model.Cust> custs { get; set; }
    }
}
