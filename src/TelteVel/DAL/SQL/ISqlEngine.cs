using System;
using System.Data.Common;

namespace TelteVel.DAL.SQL
{
    /// <summary>
    /// Both members act on a command the caller passes in and still owns.
    /// </summary>
    internal interface ISqlEngine
    {
        DateTime GetServerTime(DbCommand cmd);
        void AddWithValue(object cmd, string name, object value);
    }
}
