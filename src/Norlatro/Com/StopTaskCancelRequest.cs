/*
 * Holds a StopTaskCancel call: a token, a task id, an operator field and a reason. Through
 * ITokenRequest it names StopTaskCancelResponse as its reply type. The properties store values as
 * given, without checks.
 */
using TelteVel.Net.SPI.Com;

namespace Norlatro.Com
{
    public sealed class StopTaskCancelRequest : ITokenRequest<StopTaskCancelResponse>
    {
        private string tokenField;

        private int taskidField;

        private string opempField;

        /// <summary>
        /// Unlike StopTaskConfirmRequest, this request also carries a free-text reason, which stays
        /// null unless a caller sets it.
        /// </summary>
        private string reasonField;

        public string token
        {
            get
            {
                return tokenField;
            }
            set
            {
                tokenField = value;
            }
        }

        public int taskid
        {
            get
            {
                return taskidField;
            }
            set
            {
                taskidField = value;
            }
        }

        public string opemp
        {
            get
            {
                return opempField;
            }
            set
            {
                opempField = value;
            }
        }

        public string reason
        {
            get
            {
                return reasonField;
            }
            set
            {
                reasonField = value;
            }
        }

        /// <summary>
        /// Constant name, independent of the fields.
        /// </summary>
        public string GetApiName()
        {
            return "StopTaskCancel";
        }
    }
}
