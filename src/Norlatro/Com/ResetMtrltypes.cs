/*
 * Request and empty response pair for the ResetMtrltypes call, which sends a token together with a
 * list of Mtrltype items.
 */
using System.Collections.Generic;
using TelteVel.Net.SPI.Com;
using Norlatro.Com.Model;

namespace Norlatro.Com
{
    /// <summary>
    /// ResetMtrltypes API 请求描述
    /// </summary>
    public sealed class ResetMtrltypesRequest : ITokenRequest<ResetMtrltypesResponse>
    {

        public string token { get; set; }
        /// <summary>
        /// Stays null until assigned; nothing here checks for a null or empty list.
        /// </summary>
        public List<Mtrltype> mtrltypes { get; set; }
        public string GetApiName()
        {
            return "ResetMtrltypes";
        }
    }
    /// <summary>
    /// ResetMtrltypes API 返回描述
    /// </summary>
    /// <seealso cref="TelteVel.Net.SPI.Com.LJResponse" />
    public sealed class ResetMtrltypesResponse : LJResponse
    {
    }
}
