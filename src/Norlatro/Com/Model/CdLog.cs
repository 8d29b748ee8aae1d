/*
 * Holds one log entry as settable properties with no logic of its own.
 */
namespace Norlatro.Com.Model
{
    using System;
    using System.Data.SqlClient;
    using System.Data.Common;

    public sealed class CdLog
    {
        public int logid { get; set; }
        public string logtype { get; set; }
        public string logmsg { get; set; }
        public string rel_tid { get; set; }
        /// <summary>
        /// rel_taskdate and read_opdate are nullable, so they stay null when unset, while the
        /// non-nullable logdate falls back to DateTime.MinValue and the int fields to 0.
        /// </summary>
        public DateTime? rel_taskdate { get; set; }
        public int rel_cusid { get; set; }
        public string rel_opemp { get; set; }
        public string rel_buyer_name { get; set; }
        public int userid { get; set; }
        public string username { get; set; }
        public DateTime logdate { get; set; }
        public int status { get; set; }
        public int userid_read { get; set; }
        public DateTime? read_opdate { get; set; }
    }
}
