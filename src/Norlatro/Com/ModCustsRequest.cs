/*
 * Bundles a token with a list of Cust entries for a request that GetApiName names "ModCusts",
 * typed to ModCustsResponse through ITokenRequest.
 */
using System.Collections.Generic;
using TelteVel.Net.SPI.Com;
using Norlatro.Com.Model;

namespace Norlatro.Com
{
    public sealed class ModCustsRequest : ITokenRequest<ModCustsResponse>
    {
        public string token { get; set; }

        /// <summary>
        /// 追加的客户信息
        /// </summary>
        public List<Cust> custs { get; set; }

        public string GetApiName()
        {
            return "ModCusts";
        }

    }
}
