/*
 * Holds a TaskTH call: a token, a task id, a price_emp string and a reply description. Through
 * ITokenRequest it names TaskTHResponse as its reply type. It matches TaskBJRequest without the
 * reply date and the two lists.
 */
using TelteVel.Net.SPI.Com;

namespace Norlatro.Com
{
    public sealed class TaskTHRequest : ITokenRequest<TaskTHResponse>
    {
        private string tokenField;

        private int taskidField;

        private string price_empField;

        /// <summary>
        /// Stays null unless it is set, since the setter stores the value as given.
        /// </summary>
        private string replydscrpField;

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

        public string price_emp
        {
            get
            {
                return price_empField;
            }
            set
            {
                price_empField = value;
            }
        }

        public string replydscrp
        {
            get
            {
                return replydscrpField;
            }
            set
            {
                replydscrpField = value;
            }
        }

        /// <summary>
        /// A constant API name that is the same for every instance.
        /// </summary>
        public string GetApiName()
        {
            return "TaskTH";
        }
    }
}
