/*
 * Carries the values sent with a SetOutware call: a token, a task id, two codes, an outware code,
 * an auditing date and an operator field. Through ITokenRequest it names SetOutwareResponse as its
 * reply type. Each property only reads or writes its own private field, so nothing is checked,
 * trimmed or converted, and the caller must fill the object before it is sent.
 */
using TelteVel.Net.SPI.Com;
using System;

namespace Norlatro.Com
{
    public sealed class SetOutwareRequest : ITokenRequest<SetOutwareResponse>
    {
        private string tokenField;

        /// <summary>
        /// A task id that is never assigned stays 0, because int fields start at their default.
        /// </summary>
        private int taskidField;

        private string taskcodeField;

        private string relcodeField;

        private string outwarecodeField;

        /// <summary>
        /// Being a value type, this can never be null; if auditingdate is never set it holds
        /// default(DateTime).
        /// </summary>
        private DateTime auditingdateField;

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

        public string relcode
        {
            get
            {
                return relcodeField;
            }
            set
            {
                relcodeField = value;
            }
        }

        public string outwarecode
        {
            get
            {
                return outwarecodeField;
            }
            set
            {
                outwarecodeField = value;
            }
        }

        public DateTime auditingdate
        {
            get
            {
                return auditingdateField;
            }
            set
            {
                auditingdateField = value;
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
        /// Returns a constant that does not depend on any property, so every instance reports the
        /// same API name.
        /// </summary>
        public string GetApiName()
        {
            return "SetOutware";
        }
    }
}
