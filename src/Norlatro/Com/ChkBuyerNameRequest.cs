/*
 * Request for ChkBuyerName that pairs a task id with a buyer name under a token. The reply is a
 * count in ChkBuyerNameResponse.
 */
using Norlatro.Com.Model;
using TelteVel.Net.SPI.Com;

namespace Norlatro.Com
{
    /// <summary>
    /// 校验买家名称（用于防止买家同时改单）
    /// </summary>
    public sealed class ChkBuyerNameRequest: ITokenRequest<ChkBuyerNameResponse>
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
        int _taskid;
        /// <summary>
        /// 任务id
        /// </summary>
        public int taskid
        {
            get { return _taskid; }
            set { _taskid = value; }
        }

        /// <summary>
        /// No trimming or case folding happens here, so the name reaches the call exactly as the
        /// caller set it.
        /// </summary>
        string _buyerName;
        /// <summary>
        /// 买家名称
        /// </summary>
        public string buyerName
        {
            get { return _buyerName; }
            set { _buyerName = value; }
        }
        public string GetApiName()
        {
            return "ChkBuyerName";
        }
    }
}
