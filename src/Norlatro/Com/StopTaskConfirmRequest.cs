/*
 * Holds a StopTaskConfirm call with a token, a task id and an operator field, and names
 * StopTaskConfirmResponse as its reply type. Its setters store values unchanged. It has the same
 * shape as StopTaskCancelRequest, minus the reason.
 */
using TelteVel.Net.SPI.Com;

namespace Norlatro.Com
{
    public sealed class StopTaskConfirmRequest : ITokenRequest<StopTaskConfirmResponse>
    {
        private string tokenField;

        private int taskidField;

        private string opempField;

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

        /// <summary>
        /// Returns the same constant on every call.
        /// </summary>
        public string GetApiName()
        {
            return "StopTaskConfirm";
        }
    }
}
