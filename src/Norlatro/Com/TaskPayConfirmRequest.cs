/*
 * Holds a TaskPayConfirm call with a token, a task id and an operator field. It names
 * TaskPayConfirmResponse, the only reply type in this set that adds a field (days), as its reply
 * type.
 */
using TelteVel.Net.SPI.Com;

namespace Norlatro.Com
{
    public sealed class TaskPayConfirmRequest : ITokenRequest<TaskPayConfirmResponse>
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
        /// Returns a fixed string.
        /// </summary>
        public string GetApiName()
        {
            return "TaskPayConfirm";
        }
    }
}
