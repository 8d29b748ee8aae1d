/*
 * Request for SetInware, sending a token together with a tid, an opemp and a non-nullable opdate.
 * The paired response is empty.
 */
using TelteVel.Net.SPI.Com;
using System;

namespace Norlatro.Com
{
    [LJApi("SetInware")]
    public sealed class SetInwareRequest : ITokenRequest<SetInwareResponse>
    {
        public string token { get; set; }
        /// <summary>
        /// 物流跟踪号
        /// </summary>
        public string tid { get; set; }
        /// <summary>
        /// 操作员
        /// </summary>
        public string opemp { get; set; }
        /// <summary>
        /// 操作时间
        /// </summary>
        public DateTime opdate { get; set; }

        /// <summary>
        /// Returns the same name given in the LJApi attribute on this class and on
        /// SetInwareResponse.
        /// </summary>
        public string GetApiName()
        {
            return "SetInware";
        }
    }
}
