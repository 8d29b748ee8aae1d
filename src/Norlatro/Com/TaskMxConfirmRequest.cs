/*
 * Holds a TaskMxConfirm call with a token, a task id and an operator field, and names
 * TaskMxConfirmResponse as its reply type through ITokenRequest. The accessors store values
 * unchanged.
 */
using TelteVel.Net.SPI.Com;

namespace Norlatro.Com
{
    public sealed class TaskMxConfirmRequest : ITokenRequest<TaskMxConfirmResponse>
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
        /// Constant name, not built from any property.
        /// </summary>
        public string GetApiName()
        {
            return "TaskMxConfirm";
        }
    }
}
