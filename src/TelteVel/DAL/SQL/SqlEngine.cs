/*
 * Adapts provider-neutral command objects to one concrete ADO.NET command type. The generic base
 * casts the incoming command to T and throws when the cast fails, or else hands it to an abstract
 * method that a subclass supplies. The SQL Server subclass implements both the server-time query
 * and parameter adding. PK is an attribute that holds a list of key column names for a type.
 */
using System;
using System.Data.Common;
using System.Data;

namespace TelteVel.DAL.SQL
{
    /// <summary>
    /// T is limited to DbCommand subclasses so the as-casts below can test the runtime type; a
    /// command from another provider, or null, casts to null.
    /// </summary>
    internal abstract class SqlEngine<T> : ISqlEngine where T: DbCommand
    {
        protected abstract DateTime GetServerTimeInternal(T cmd);
        protected abstract void AddWithValueInternal(T cmd, string name, object value);
        #region ISqlSearver 成员

        /// <summary>
        /// The caller's command must already be able to execute, since the subclass runs a query on
        /// it.
        /// </summary>
        public DateTime GetServerTime(DbCommand cmd)
        {
            T command = cmd as T;
            if (command == null)
            {
                throw new Exception(string.Format("数据库引擎{0}与{1}不兼容", this.GetType().FullName, typeof(T).FullName));
            }
            return GetServerTimeInternal(command);
        }

        /// <summary>
        /// This takes object rather than DbCommand, so anything that is not a T ends in the same
        /// incompatibility exception.
        /// </summary>
        public void AddWithValue(object cmd, string name, object value)
        {
            T command = cmd as T;
            if (command == null)
            {
                throw new Exception(string.Format("数据库引擎{0}与{1}不兼容", this.GetType().FullName, typeof(T).FullName));
            }
            AddWithValueInternal(command, name, value);
        }
        #endregion

    }

    internal sealed class SqlServerEngine : SqlEngine<System.Data.SqlClient.SqlCommand>
    {

        protected override DateTime GetServerTimeInternal(System.Data.SqlClient.SqlCommand cmd)
        {
            // The caller's command text, type and parameters are overwritten, and the command
            // stays set up for this query after the call returns.
            cmd.CommandText = "SELECT GETDATE()";
            cmd.CommandType = System.Data.CommandType.Text;
            cmd.Parameters.Clear();
            // ExecuteScalar returns the first column of the first row, and Convert.ToDateTime
            // turns that boxed value into a DateTime.
            return Convert.ToDateTime(cmd.ExecuteScalar());
        }

        protected override void AddWithValueInternal(System.Data.SqlClient.SqlCommand cmd, string name, object value)
        {
            cmd.Parameters.AddWithValue(name, value);
        }
    }

    /// <summary>
    /// 指定PrimaryKeys
    /// </summary>
    internal sealed class PK: System.Attribute
    {
        string[] _keys;
        /// <summary>
        /// With params, PK("a","b") stores two entries, while a single string[] argument is stored
        /// as that array itself.
        /// </summary>
        public PK(params string[] primaryKeys)
        {
            this.keys = primaryKeys;
        }

        public string[] keys
        {
            get { return this._keys; }
            set { this._keys = value; }
        }
    }
}
