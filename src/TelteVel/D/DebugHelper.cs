/*
 * Debug-only timing and loop-guard helpers kept in static state. Start bumps a per-key call count
 * and starts that key's Stopwatch, Stop pauses it, and PrintAll writes each key's total seconds,
 * count and average, then clears the timers and counts. Reset and Inc run a separate global
 * counter that throws once it reaches one million. Every public method is marked
 * Conditional("DEBUG"), so calls to them are dropped when the calling code is compiled without
 * DEBUG defined.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace TelteVel.D
{
    public static class DebugHelper
    {
        static Dictionary<string, Stopwatch> _watchs = null;
        static Dictionary<string, Stopwatch> watchs
        {
            get
            {
                if (_watchs == null)
                {
                    _watchs = new Dictionary<string, Stopwatch>();
                }
                return _watchs;
            }
        }

        static Dictionary<string, int> _counters = null;
        static Dictionary<string, int> Counters
        {
            get
            {
                if (_counters == null)
                {
                    _counters = new Dictionary<string, int>();
                }
                return _counters;
            }
        }

        static Stopwatch GetWatch(string key)
        {
            if (!watchs.ContainsKey(key))
            {
                watchs[key] = new Stopwatch();
            }
            return watchs[key];
        }

        /// <summary>
        /// A Stopwatch resumes rather than restarts on Start, so repeated Start/Stop pairs for one
        /// key add up, and the count records how many starts there were.
        /// </summary>
        [Conditional("DEBUG")]
        public static void Start(string key)
        {
            if (!Counters.ContainsKey(key)) Counters[key] = 1;
            else Counters[key]++;
            Stopwatch watch = GetWatch(key);
            watch.Start();
        }

        [Conditional("DEBUG")]
        public static void Stop(string key)
        {
            // A Stop with no Start since the last PrintAll has no watch to stop.
            Stopwatch watch;
            if (watchs.TryGetValue(key, out watch)) watch.Stop();
        }

        [Conditional("DEBUG")]
        public static void PrintAll()
        {
            string msg = string.Empty;
            PrintAll(ref msg);
            Debug.Write(msg);
        }

        [Conditional("DEBUG")]
        public static void PrintAll(ref string msg)
        {
            msg = "DEBUG TIMER:";
            if (_watchs != null)
            {
                foreach (KeyValuePair<string, Stopwatch> item in _watchs)
                {
                    // msg is never empty here, so every entry gets a line break before it.
                    if (string.IsNullOrEmpty(msg)) msg = string.Empty;
                    else msg += "\r\n";

                    // For example, key "load" with 2.5 s over 2 starts prints "load:2.5 / 2 =
                    // 1.25".
                    msg += string.Format("{0}:{1:#,##0.##} / {2} = {3}", item.Key, item.Value.Elapsed.TotalSeconds, Counters[item.Key], item.Value.Elapsed.TotalSeconds / Counters[item.Key]);
                }
                _watchs.Clear();
                _counters.Clear();
            }
        }

        static int cnt = 0;

        [Conditional("DEBUG")]
        public static void Reset()
        {
            cnt = 0;
        }

        [Conditional("DEBUG")]
        public static void Inc()
        {
            cnt++;
            // After Reset, the millionth Inc is the one that throws.
            if (cnt >= 1000000)
            {
                Debug.Write("可能出现了死循环");
                throw new Exception("可能出现了死循环");
            }
        }

    }
}
