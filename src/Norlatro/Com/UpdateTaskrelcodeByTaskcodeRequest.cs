/*
 * Carries an UpdateTaskrelcodeByTaskcode call: a token, an operator field and a list of Task model
 * items. Unlike the other requests here it has no taskid, so the tasks it covers come only from
 * that list.
 */
using TelteVel.Net.SPI.Com;
using Norlatro.Com.Model;
using System.Collections.Generic;

namespace Norlatro.Com
{
    public sealed class UpdateTaskrelcodeByTaskcodeRequest : ITokenRequest<UpdateTaskrelcodeByTaskcodeResponse>
    {
        private string tokenField;

        private string opempField;

        /// <summary>
        /// Null until assigned. The setter keeps the caller's list reference rather than a copy.
        /// </summary>
        private List<Task> tasksField;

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

        public List<Task> Tasks
        {
            get
            {
                return tasksField;
            }
            set
            {
                tasksField = value;
            }
        }

        /// <summary>
        /// A constant, independent of the list contents.
        /// </summary>
        public string GetApiName()
        {
            return "UpdateTaskrelcodeByTaskcode";
        }
    }
}
