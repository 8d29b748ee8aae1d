/*
 * Request that carries a token and a taskcode string. Its generic interface argument ties it to
 * GetWrkgrpJdByTaskcodeResponse, and GetApiName returns a fixed name.
 */
namespace DirectService.Server.Com.ROS
{
    public sealed class GetWrkgrpJdByTaskcodeRequest : ITokenRequest<GetWrkgrpJdByTaskcodeResponse>
    {
        #region implements
        public string token { get; set; }
        #endregion

        #region attributes
        private string _taskcode;
        public string taskcode { get { return this._taskcode; } set { this._taskcode = value; } }
        #endregion

        public string GetApiName()
        {
            return "GetWrkgrpJdByTaskcode";
        }
    }
}
