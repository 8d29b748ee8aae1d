/*
 * Request for DelCust that identifies one customer by its int cusid under a token. DelCustResponse
 * carries only the inherited error code and message.
 */
using TelteVel.Net.SPI.Com;
using Norlatro.Com.Model;

namespace Norlatro.Com
{
    /// <summary>
    /// 删除客户
    /// </summary>
    public sealed class DelCustRequest : ITokenRequest<DelCustResponse>
    {
        string _token;
        /// <summary>
        /// 访问令牌
        /// </summary>
        public string token
        {
            get { return _token; }
            set { _token = value; }
        }
        /// <summary>
        /// cusid is 0 if the caller does not set it.
        /// </summary>
        int _cusid;
        /// <summary>
        /// 客户编号
        /// </summary>
        public int cusid
        {
            get { return _cusid; }
            set { _cusid = value; }
        }

        public string GetApiName()
        {
            return "DelCust";
        }
    }
}
