/*
 * Counterpart of the taskcode request that takes an int taskid instead, with a token, tied to
 * GetWrkgrpJdByTaskidResponse.
 */
namespace DirectService.Server.Com.ROS
{
    public sealed class GetWrkgrpJdByTaskidRequest : ITokenRequest<GetWrkgrpJdByTaskidResponse>
    {
        #region implements
        public string token { get; set; }
        #endregion

        #region attributes
        /// <summary>
        /// taskid is a non-nullable int, so a request built without setting it carries 0.
        /// </summary>
        private int _taskid;
        public int taskid { get { return this._taskid; } set { this._taskid = value; } }
        #endregion

        public string GetApiName()
        {
            return "GetWrkgrpJdByTaskid";
        }
    }
}
