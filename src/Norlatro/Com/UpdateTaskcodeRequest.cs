/*
 * Holds an UpdateTaskcode call: a token, the task id to act on, a task code and an operator field.
 * Through ITokenRequest it names UpdateTaskcodeResponse as its reply type. The setters do no
 * checks.
 */
using TelteVel.Net.SPI.Com;

namespace Norlatro.Com
{
    public sealed class UpdateTaskcodeRequest : ITokenRequest<UpdateTaskcodeResponse>
    {
        private string tokenField;

        private int taskidField;

        /// <summary>
        /// Not validated here, so null or empty values are passed on exactly as they are assigned.
        /// </summary>
        private string taskcodeField;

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

        public string taskcode
        {
            get
            {
                return taskcodeField;
            }
            set
            {
                taskcodeField = value;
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
        /// Returns a fixed name.
        /// </summary>
        public string GetApiName()
        {
            return "UpdateTaskcode";
        }
    }
}
