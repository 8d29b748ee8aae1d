/*
 * Holds a TaskConfirm call: a token, a task id, a confirmemp string and an erpuser string. Through
 * ITokenRequest it names TaskConfirmResponse as its reply type. Setters store values as given.
 */
using TelteVel.Net.SPI.Com;

namespace Norlatro.Com
{
    public sealed class TaskConfirmRequest : ITokenRequest<TaskConfirmResponse>
    {
        private string tokenField;

        private int taskidField;

        /// <summary>
        /// This request uses confirmemp and erpuser where other task requests here use opemp; both
        /// stay null unless they are assigned.
        /// </summary>
        private string confirmempField;

        private string erpuserField;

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

        public string confirmemp
        {
            get
            {
                return confirmempField;
            }
            set
            {
                confirmempField = value;
            }
        }

        public string erpuser
        {
            get
            {
                return erpuserField;
            }
            set
            {
                erpuserField = value;
            }
        }

        /// <summary>
        /// Returns a constant, the same for every instance.
        /// </summary>
        public string GetApiName()
        {
            return "TaskConfirm";
        }
    }
}
