/*
 * Holds a TaskAudit call with only a token and a task id, and names TaskAuditResponse as its reply
 * type through ITokenRequest.
 */
using TelteVel.Net.SPI.Com;

namespace Norlatro.Com
{
    public sealed class TaskAuditRequest : ITokenRequest<TaskAuditResponse>
    {
        private string tokenField;

        /// <summary>
        /// Stays 0 when not assigned.
        /// </summary>
        private int taskidField;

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

        public string GetApiName()
        {
            return "TaskAudit";
        }
    }
}
