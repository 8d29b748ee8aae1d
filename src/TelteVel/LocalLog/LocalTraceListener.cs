/*
 * Forwards trace output to an ILogger under a lock and swallows any logging error. With HasStack
 * on, each message gets the current stack trace appended and is logged only the first time its
 * stack plus message prefix is seen.
 */
using System;
using System.Collections.Generic;
using TelteVel.Tools.File;
using System.Diagnostics;
namespace TelteVel.LocalLog
{
    class LocalTraceListener : TraceListener
    {
        private bool hasstack=false;

        public bool HasStack
        {
            get { return hasstack; }
            set { hasstack = value; }
        }
        
        /// <summary>
        /// Keys of messages already logged; entries are never removed.
        /// </summary>
        private Dictionary<string, byte> oldStack = new Dictionary<string, byte>();
        private object _syncRoot = new object();
        private ILogger _logger = null;
        public LocalTraceListener(ILogger logger)
        {
            _logger = logger;
        }

        public override void Write(string message)
        {
            lock (_syncRoot)
            {
                if (_logger != null)
                {
                    try
                    {
                        if (HasStack)
                        {
                            string info = new StackTrace().ToString();
                            string searchstring = info;
                            // The key is the stack text plus the message up to its first ": ",
                            // e.g. "Error: disk full" adds "Error", so later messages with that
                            // prefix from the same call path are dropped.
                            int i = message.IndexOf(": ");
                            if (i >= 0)
                            {
                                searchstring += message.Substring(0, i);
                            }
                            if (!oldStack.ContainsKey(searchstring))
                            {
                                oldStack.Add(searchstring, 0x01);
                                message = message + "\r\n" + info;
                                _logger.WriteLog(message);
                            }
                        }
                        else
                        {
                            _logger.WriteLog(message);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Adds no line break; it is handled exactly like Write.
        /// </summary>
        public override void WriteLine(string message)
        {
            this.Write(message);
        }
    }
}
