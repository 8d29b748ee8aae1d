/*
 * Holds a TaskReturn call with only a token and a task id, and names TaskReturnResponse as its
 * reply type.
 */
using TelteVel.Net.SPI.Com;

namespace Norlatro.Com
{
    public sealed class TaskReturnRequest : ITokenRequest<TaskReturnResponse>
    {
        private string tokenField;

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

        /// <summary>
        /// An unset task id reads as 0.
        /// </summary>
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
            return "TaskReturn";
        }
    }
}
