/*
 * Carries a TaskBJ call: a token, a task id, a price_emp string, a reply date, a reply description
 * and two lists of model items, fjs and fjbacks. Through ITokenRequest it names TaskBJResponse as
 * its reply type. All properties are plain field accessors, so missing values reach the sender as
 * null, 0 or default(DateTime).
 */
using TelteVel.Net.SPI.Com;
using Norlatro.Com.Model;
using System;
using System.Collections.Generic;

namespace Norlatro.Com
{
    public sealed class TaskBJRequest : ITokenRequest<TaskBJResponse>
    {
        private string tokenField;

        private int taskidField;

        private string price_empField;

        /// <summary>
        /// A DateTime, so it cannot be null; if never set it holds default(DateTime).
        /// </summary>
        private DateTime replyrqdateField;

        private string replydscrpField;

        /// <summary>
        /// Both list fields start as null. The setters store the caller's reference, so the list is
        /// shared with the caller and is not copied.
        /// </summary>
        private List<TaskFJ> fjsField;

        private List<TaskFJBack> fjbacksField;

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

        public DateTime replyrqdate
        {
            get
            {
                return replyrqdateField;
            }
            set
            {
                replyrqdateField = value;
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

        public List<TaskFJ> fjs
        {
            get
            {
                return fjsField;
            }
            set
            {
                fjsField = value;
            }
        }

        public List<TaskFJBack> fjbacks
        {
            get
            {
                return fjbacksField;
            }
            set
            {
                fjbacksField = value;
            }
        }

        /// <summary>
        /// A fixed API name that is not affected by any field.
        /// </summary>
        public string GetApiName()
        {
            return "TaskBJ";
        }
    }
}
