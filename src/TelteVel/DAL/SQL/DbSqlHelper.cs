/*
 * Builds SQL text at runtime from table names, field lists and model property names, binds
 * parameters through an engine object looked up by the command's concrete type, and fills model
 * objects from result rows by reflection. The write methods and most read methods follow one
 * pattern: set CommandText and CommandType, clear the parameters, bind values through
 * AddWithValue, then execute. Rows are copied onto models by GetValue, which matches columns to
 * properties and converts values with ConvertValue. Property lookups come from a per-type cache
 * keyed by lowercased name, and key field lists from the keys of a PK attribute, also cached per
 * type. Both caches and the engine registry are static dictionaries, each guarded by its own lock,
 * and an engine must be registered through Add before any call that binds a parameter or asks for
 * the server time.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Diagnostics;
using System.Reflection;
using System.Text;
namespace TelteVel.DAL.SQL
{
    internal static class DbSqlHelper
    {
        /// <summary>
        /// The engine is found by the runtime type of cmd rather than by TCommand, so the command's
        /// concrete class must have been registered through Add.
        /// </summary>
        public static DateTime GetServerTime<TCommand>(TCommand cmd) where TCommand:DbCommand
        {
            ISqlEngine engine = GetEngine(cmd.GetType());
            return engine.GetServerTime(cmd);
        }
        public static int SelectCount<TCommand>(TCommand cmd,string table,string wherestr,IDictionary<string, object> sqlparams=null)where TCommand:DbCommand
        {
            string cmdtxt = string.Format("SELECT COUNT(0) FROM {0}", table);
            if (!string.IsNullOrEmpty(wherestr))
            {
                wherestr = wherestr.Trim();
                cmdtxt += " WHERE " + wherestr;
            }
            cmd.CommandText = cmdtxt;
            cmd.CommandType = System.Data.CommandType.Text;
            cmd.Parameters.Clear();
            if (sqlparams != null)
            {
                foreach (var item in sqlparams)
                {
                    object value = item.Value;
                    // A null dictionary value is bound as DBNull so the statement receives SQL
                    // NULL.
                    if (value == null) value = DBNull.Value;
                    AddWithValue(cmd, item.Key, value);
                }
            }
            // Convert.ToInt32 accepts whichever integer type the provider returns for COUNT.
            return Convert.ToInt32(cmd.ExecuteScalar());
        }
        /// <summary>
        /// Delegates the binding to the registered engine and then reads the parameter back under
        /// the same name, so the engine must add it under exactly that name; a null value left on
        /// it is replaced by DBNull.
        /// </summary>
        static void AddWithValue<TCommand>(TCommand cmd, string name, object value)where TCommand:DbCommand
        {
            ISqlEngine engine = GetEngine(cmd.GetType());
            engine.AddWithValue(cmd, name, value);
            if (cmd.Parameters[name].Value == null) cmd.Parameters[name].Value = DBNull.Value;
        }
        /// <summary>
        /// Runs a caller-written SELECT (for example a join) after BuildSelectStr adds the where,
        /// order and paging parts, then appends one T per row to returnList. The list is neither
        /// cleared nor checked for being read-only, and the properties filled are those named in
        /// outputFields after BuildSelectStr returns.
        /// </summary>
        public static void SelectJoin<TCommand, T>(TCommand cmd, string selectStr, string whereStr, IDictionary<string, object> parms, string orderByStr, string outputFields, int pageindex, int pagesize, List<T> returnList)
            where TCommand : DbCommand
            where T : new()
        {
            // outputFields is passed by ref, so the property list built below comes from whatever
            // value BuildSelectStr leaves in it.
            cmd.CommandText = SqlStrHelper.BuildSelectStr(selectStr, ref outputFields, whereStr, orderByStr, pageindex, pagesize);
            cmd.CommandType = System.Data.CommandType.Text;
            cmd.Parameters.Clear();
            if (parms != null)
            {
                foreach (KeyValuePair<string, object> item in parms)
                {
                    AddWithValue(cmd, item.Key, item.Value);
                }
            }
            // If no name in outputFields matches a property, the list is empty and each row still
            // adds a default-constructed T with nothing set.
            var properties = GetProperties(typeof(T), outputFields);
            GetValues(cmd, returnList, properties);
        }
        /// <summary>
        /// Callers pass only non-null, non-DBNull values. When the value's type does not fit the
        /// setter's type, the branches are tried in order and the first type parmType accepts
        /// decides the conversion. Example: a long 5 for an int? property fails the first test;
        /// int? does not accept byte, sbyte, short or ushort, but does accept int, so
        /// Convert.ToInt32 yields 5.
        /// </summary>
        private static object ConvertValue(Type parmType, object value)
        {
            // A value whose type already fits is returned unchanged, including a plain int for an
            // int? property, since IsAssignableFrom reports the underlying type as assignable to
            // its Nullable form.
            if (!parmType.IsAssignableFrom(value.GetType()))
            {
                if (parmType.IsAssignableFrom(typeof(byte)))
                {
                    value = Convert.ToByte(value);
                }
                else if (parmType.IsAssignableFrom(typeof(SByte)))
                {
                    value = Convert.ToSByte(value);
                }
                else if (parmType.IsAssignableFrom(typeof(Int16)))
                {
                    value = Convert.ToInt16(value);
                }
                else if (parmType.IsAssignableFrom(typeof(UInt16)))
                {
                    value = Convert.ToUInt16(value);
                }
                else if (parmType.IsAssignableFrom(typeof(Int32)))
                {
                    value = Convert.ToInt32(value);
                }
                else if (parmType.IsAssignableFrom(typeof(UInt32)))
                {
                    value = Convert.ToUInt32(value);
                }
                else if (parmType.IsAssignableFrom(typeof(Int64)))
                {
                    value = Convert.ToInt64(value);
                }
                else if (parmType.IsAssignableFrom(typeof(UInt64)))
                {
                    value = Convert.ToUInt64(value);
                }
                else if (parmType.IsAssignableFrom(typeof(Single)))
                {
                    value = Convert.ToSingle(value);
                }
                else if (parmType.IsAssignableFrom(typeof(Double)))
                {
                    value = Convert.ToDouble(value);
                }
                else if (parmType.IsAssignableFrom(typeof(Decimal)))
                {
                    value = Convert.ToDecimal(value);
                }
                else if (parmType.IsAssignableFrom(typeof(Boolean)))
                {
                    value = Convert.ToBoolean(value);
                }
                else if (parmType.IsAssignableFrom(typeof(Boolean)))
                {
                    value = Convert.ToBoolean(value);
                }
                else if (parmType.IsAssignableFrom(typeof(Char)))
                {
                    value = Convert.ToChar(value);
                }
                else if (parmType.IsAssignableFrom(typeof(DateTime)))
                {
                    value = Convert.ToDateTime(value);
                }
                else if (parmType.IsAssignableFrom(typeof(String)))
                {
                    value = Convert.ToString(value);
                }
                else if (parmType.IsEnum)
                {
                    // Enum targets are built from the raw value with Enum.ToObject.
                    value = Enum.ToObject(parmType, value);
                }
                else
                {
                    // Any other target type, such as a Guid property given a string, ends here and
                    // the row read fails.
                    throw new Exception(string.Format("不能将{0}转换成{1}", value.GetType(), parmType));
                }
            }
            return value;
        }
        /// <summary>
        /// Reads table rows into modles using an explicit column-to-property map. maps keys are
        /// column names and values are property names; GetTargetMaps resolves them against fields
        /// after BuildSelectStr may have rewritten it. The return is modles.Count, which includes
        /// items the list held before the call.
        /// </summary>
        public static int Select<TCommand, T>(TCommand cmd, string tablename, string whereStr, IDictionary<string, object> parms, string orderStr, int pagesize, int pageindex, IList<T> modles, IDictionary<string, string> maps, string fields)
            where TCommand : DbCommand
            where T : new()
        {
            string cmdtxt = string.Format("SELECT {0} FROM {1}", fields, tablename);
            cmd.CommandText = SqlStrHelper.BuildSelectStr(cmdtxt, ref fields, whereStr, orderStr, pageindex, pagesize);
            cmd.CommandType = System.Data.CommandType.Text;
            cmd.Parameters.Clear();
            if (parms != null)
            {
                foreach (KeyValuePair<string, object> item in parms)
                {
                    AddWithValue(cmd, item.Key, item.Value);
                }
            }
            // Keys of targetMaps are the trimmed, lowercased column names, and these are the names
            // used to read the reader.
            Dictionary<string, PropertyInfo> targetMaps = GetTargetMaps<T>(maps, fields);
            T model;
            using (DbDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    // default(T) is non-null only for value types, so a reference type T gets a
                    // new instance for every row.
                    model = default(T) != null ? default(T) : new T();
                    GetValue(reader, model, targetMaps);
                    modles.Add(model);
                }
            }
            return modles.Count;
        }
        /// <summary>
        /// Copies one row onto modle, one column per map entry. Read-only properties are skipped,
        /// and a null or DBNull value is also skipped so the property keeps its constructed value.
        /// Strings are trimmed, e.g. "  Bob " becomes "Bob", before ConvertValue adapts the value
        /// to the setter's parameter type.
        /// </summary>
        static void GetValue(DbDataReader reader, object modle, Dictionary<string, PropertyInfo> targetMaps)
        {
            MethodInfo setmethod;
            object value;
            foreach (KeyValuePair<string, PropertyInfo> item in targetMaps)
            {
                setmethod = item.Value.GetSetMethod();
                if (setmethod == null) continue;
                value = null;
                try
                {
                    // DbDataReader's string indexer throws for a column absent from the result
                    // set, and the catch turns that into leaving the property untouched.
                    value = reader[item.Key];
                }
                catch (Exception)
                {
                    continue;
                }
                if (value == null || value == DBNull.Value) continue;
                if (value is string) value = value.ToString().Trim();
                var parmType = setmethod.GetParameters()[0].ParameterType;
                value = ConvertValue(parmType, value);
                setmethod.Invoke(modle, new object[] { value });
            }
        }
        /// <summary>
        /// Forwards with no parameters, no ordering, and 0 for both page index and page size.
        /// </summary>
        public static int Select<TCommand, T>(TCommand cmd, IList<T> modles, string wherestr, string fields = "*")
            where TCommand : DbCommand
            where T : new()
        {
            return Select(cmd, modles, wherestr, null, null, fields, 0, 0);
        }
        /// <summary>
        /// Same as the overload above but binds sqlparams.
        /// </summary>
        public static int Select<TCommand, T>(TCommand cmd, IList<T> modles, string wherestr, IDictionary<string, object> sqlparams, string fields = "*")
            where TCommand : DbCommand
            where T : new()
        {
            return Select(cmd, modles, wherestr, sqlparams, null, fields, 0, 0);
        }
        /// <summary>
        /// Reorders the arguments for the main overload: orderstr moves ahead of fields, and
        /// pageindex and pagesize go to the end.
        /// </summary>
        public static int Select<TCommand, T>(TCommand cmd, IList<T> modles, string wherestr, IDictionary<string, object> sqlparams, int pageindex, int pagesize, string orderstr, string fields = "*")
            where TCommand : DbCommand
            where T : new()
        {
            return Select<TCommand, T>(cmd, modles, wherestr, sqlparams, orderstr, fields, pageindex, pagesize);
        }
        /// <summary>
        /// Selects from a table named after T's class name, with columns chosen from outputFields
        /// or, when none match, every public property. Example: T User with properties Id and Name
        /// and outputFields "*" gives "SELECT Id,Name FROM User" before BuildSelectStr adds the
        /// remaining clauses. Rows are appended and the total count of modles returned.
        /// </summary>
        public static int Select<TCommand, T>(TCommand cmd, IList<T> modles, string whereStr, IDictionary<string, object> sqlparams, string orderByStr, string outputFields, int pageindex, int pagesize)
            where TCommand : DbCommand
            where T : new()
        {
            if (modles.IsReadOnly) throw new ArgumentException("参数modles不能为只读");
            var properties = GetProperties(typeof(T), outputFields);
            // "*" matches no lowercased property name, so it always takes this fallback. Copying
            // into a new List keeps the cached dictionary's values out of reach of the list.
            if (properties.Count == 0) properties = new List<PropertyInfo>(GetProperties(typeof(T)).Values);
            String selectstr = string.Empty;
            foreach (var item in properties)
            {
                // Column names use each property's declared Name, not the lowercased cache key.
                if (string.IsNullOrEmpty(selectstr)) selectstr = item.Name;
                else selectstr += "," + item.Name;
            }
            selectstr = "SELECT " + selectstr + " FROM " + typeof(T).Name;
            var fullsql = SqlStrHelper.BuildSelectStr(selectstr, ref outputFields, whereStr, orderByStr, pageindex, pagesize);
            cmd.CommandText = fullsql;
            cmd.CommandType = System.Data.CommandType.Text;
            cmd.Parameters.Clear();
            if (sqlparams != null)
            {
                foreach (var item in sqlparams)
                {
                    AddWithValue(cmd, item.Key, item.Value);
                }
            }
            GetValues(cmd, modles, properties);
            return modles.Count;
        }
        /// <summary>
        /// Executes the reader and appends one T per row. On any failure the command text is
        /// written to Debug output, which only produces output in builds that define DEBUG, and the
        /// exception is rethrown with its original stack.
        /// </summary>
        static void GetValues<TCommand, T>(TCommand cmd, IList<T> modles, IList<PropertyInfo> propertyies)
            where TCommand : DbCommand
            where T : new()
        {
            try
            {
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        T modle = default(T) != null ? default(T) : new T();
                        GetValue(reader, modle, propertyies);
                        modles.Add(modle);
                    }
                }
            }
            catch (Exception)
            {
                System.Diagnostics.Debug.Write(cmd.CommandText);
                throw;
            }
        }
        /// <summary>
        /// Same row copy as the map-based GetValue, except that each column is read under the
        /// property's own Name.
        /// </summary>
        static void GetValue<T>(DbDataReader reader, T modle, IList<PropertyInfo> propertyies)
        {
            MethodInfo setmethod;
            object value;
            foreach (var item in propertyies)
            {
                setmethod = item.GetSetMethod();
                if (setmethod == null) continue;
                value = null;
                try
                {
                    value = reader[item.Name];
                }
                catch (Exception)
                {
                    continue;
                }
                if (value == null || value == DBNull.Value) continue;
                if (value is string) value = value.ToString().Trim();
                var parmType = setmethod.GetParameters()[0].ParameterType;
                value = ConvertValue(parmType, value);
                setmethod.Invoke(modle, new object[] { value });
            }
        }
        /// <summary>
        /// Returns the keys of the first PK attribute on the type, inherited ones included, and
        /// caches the result per type under _pksyncRoot. Every caller receives the same cached
        /// array, so callers must not change it.
        /// </summary>
        static string[] GetPKs(Type type)
        {
            lock (_pksyncRoot)
            {
                if (_type_pks.ContainsKey(type)) return _type_pks[type];
                var atts = type.GetCustomAttributes(typeof(PK), true);
                // A type without the attribute caches an empty array, so the reflection lookup
                // runs once per type either way.
                if (atts.Length == 0) _type_pks[type] = new string[0];
                else
                {
                    PK pk = atts[0] as PK;
                    _type_pks[type] = pk.keys;
                }
                return _type_pks[type];
            }
        }
        /// <summary>
        /// Fills an existing Modle from the first row matching whereStr in the given table and
        /// returns 1, or returns 0 when no row matches. Later rows are ignored, no paging is added,
        /// and columns come from fields with the same "*" fallback as Select.
        /// </summary>
        public static int SelectOne<TCommand, T>(TCommand cmd, string tablename, string whereStr, IDictionary<string, object> parms, T Modle, string fields)
            where TCommand : DbCommand
        {
            var properties = GetProperties(typeof(T), fields);
            if (properties.Count == 0) properties = new List<PropertyInfo>(GetProperties(typeof(T)).Values);
            String selectstr = string.Empty;
            foreach (var item in properties)
            {
                if (string.IsNullOrEmpty(selectstr)) selectstr = item.Name;
                else selectstr += "," + item.Name;
            }
            selectstr = "SELECT " + selectstr + " FROM " + tablename;
            if (!string.IsNullOrEmpty(whereStr)) selectstr += " WHERE " + whereStr;
            cmd.CommandText = selectstr;
            cmd.CommandType = System.Data.CommandType.Text;
            cmd.Parameters.Clear();
            if (parms != null)
            {
                foreach (var item in parms)
                {
                    AddWithValue(cmd, item.Key, item.Value);
                }
            }
            using (var reader = cmd.ExecuteReader())
            {
                if (!reader.Read()) return 0;
                GetValue(reader, Modle, properties);
                return 1;
            }
        }
        public static int SelectOne<TCommand, T>(TCommand cmd, T modle, string fields = "*")
            where TCommand : DbCommand
        {
            IList<PropertyInfo> keyproperties = GetNotNullProperties(modle);
            var properties = GetProperties(typeof(T), fields);
            if (properties.Count == 0) properties = new List<PropertyInfo>(GetProperties(typeof(T)).Values);
            String selectstr = string.Empty;
            foreach (var item in properties)
            {
                if (string.IsNullOrEmpty(selectstr)) selectstr = item.Name;
                else selectstr += "," + item.Name;
            }
            selectstr = "SELECT " + selectstr + " FROM " + typeof(T).Name;
            selectstr += string.Format(" WHERE {0}=@{0}", keyproperties[0].Name);
            for (int i = 1; i < keyproperties.Count; i++)
            {
                selectstr += string.Format(" AND {0}=@{0}", keyproperties[i].Name);
            }
            cmd.CommandText = selectstr;
            cmd.CommandType = System.Data.CommandType.Text;
            cmd.Parameters.Clear();
            foreach (var item in keyproperties)
            {
                object val = item.GetGetMethod().Invoke(modle, null);
                AddWithValue(cmd, "@" + item.Name, val);
            }
            using (var reader = cmd.ExecuteReader())
            {
                if (!reader.Read()) return 0;
                GetValue(reader, modle, properties);
                return 1;
            }
        }
        /// <summary>
        /// Walks the PK keys entries in order; each entry is split on commas into properties. The
        /// first entry whose properties are all non-null on the model wins. Example: keys {"Id",
        /// "Code,Region"} with Id null and both Code and Region set selects Code and Region.
        /// Value-type properties never read as null, so an entry of only int properties is chosen
        /// even when they hold 0.
        /// </summary>
        private static IList<PropertyInfo> GetNotNullProperties<T>(T modle)
        {
            Type type = typeof(T);
            string[] keys = GetPKs(type);
            if (keys == null || keys.Length == 0) throw new Exception(string.Format("模型类{0}没有定义主键", type.FullName));
            IList<PropertyInfo> keyproperties = null;
            foreach (var key in keys)
            {
                if (string.IsNullOrEmpty(key))
                {
                    throw new Exception(string.Format("模型类{0}的主键不能为空", type.FullName));
                }
                bool isnull = false;
                var pros = GetProperties(type, key);
                // Names in an entry that match no property are dropped without error, as long as
                // at least one name matches.
                if (pros.Count == 0)
                {
                    throw new Exception(string.Format("模型类{0}的主键与字段名不符", type.FullName));
                }
                foreach (var item in pros)
                {
                    MethodInfo getmethod = item.GetGetMethod();
                    object val = getmethod.Invoke(modle, null);
                    if (val == null)
                    {
                        isnull = true;
                        break;
                    }
                }
                if (!isnull)
                {
                    keyproperties = pros;
                    break;
                }
            }
            // Reached when every entry holds at least one null value.
            if (keyproperties == null) throw new Exception("转入模型主键为空");
            return keyproperties;
        }

        /// <summary>
        /// Deletes rows of T's table that match the key values chosen by GetNotNullProperties, and
        /// returns the affected row count.
        /// </summary>
        public static int Delete<TCommand, T>(TCommand cmd, T modle)
            where TCommand : DbCommand
        {
            var keyproperties = GetNotNullProperties(modle);

            string cmdtxt = string.Empty;
            cmdtxt = "DELETE FROM " + typeof(T).Name;
            cmdtxt += string.Format(" WHERE {0}=@{0}", keyproperties[0].Name);
            for (int i = 1; i < keyproperties.Count; i++)
            {
                cmdtxt += string.Format(" AND {0}=@{0}", keyproperties[i].Name);
            }

            cmd.CommandText = cmdtxt;
            cmd.CommandType = System.Data.CommandType.Text;
            cmd.Parameters.Clear();
            foreach (var item in keyproperties)
            {
                object val = item.GetGetMethod().Invoke(modle, null);
                AddWithValue(cmd, "@" + item.Name, val);
            }
            return cmd.ExecuteNonQuery();
        }
        public static int Insert<TCommand, T>(TCommand cmd, string tablename, Dictionary<string, string> maps, T modle, string fields = "*")
            where TCommand : DbCommand
        {
            if (string.IsNullOrEmpty(tablename)) tablename = typeof(T).Name;
            var properties = GetTargetMaps<T>(maps, fields);

            cmd.CommandType = System.Data.CommandType.Text;
            cmd.Parameters.Clear();
            string field = string.Empty;
            string parm = string.Empty;
            foreach (var property in properties)
            {
                if (string.IsNullOrEmpty(field))
                {
                    field = property.Key;
                    parm = "@" + property.Key;
                }
                else
                {
                    field += "," + property.Key;
                    parm += ",@" + property.Key;
                }
                AddWithValue(cmd, "@" + property.Key, property.Value.GetGetMethod().Invoke(modle, null));
            }
            // A field list that resolves to no property raises this before anything is executed.
            if (string.IsNullOrEmpty(field)) throw new Exception("没有一个有效插入字段");
            cmd.CommandText = string.Format("INSERT INTO {0}({1}) VALUES({2})", tablename, field, parm);
            int result;
            try
            {
                result= cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // The exception and a dump of the model are traced before the original exception
                // is rethrown.
                System.Diagnostics.Trace.Write(ex.ToString());
                Trace.Write(ModleToString(modle));
                throw;
            }
            return result;
        }
        /// <summary>
        /// Inserts into T's class-named table with automatic property matching.
        /// </summary>
        public static int Insert<TCommand, T>(TCommand cmd, T modle, string fields = "*")
            where TCommand : DbCommand
        {
            return Insert(cmd, null, null, modle, fields);
        }
        /// <summary>
        /// Builds a map from each lowercased field in fields to a property. A maps entry from field
        /// to property name takes precedence, then a direct name match. Fields matching nothing are
        /// dropped, and "*" stands for every property.
        /// </summary>
        private static Dictionary<string, PropertyInfo> GetTargetMaps<T>(IDictionary<string, string> maps, string fields)
        {
            Dictionary<string, string> modlemaps = new Dictionary<string, string>();
            if (maps != null)
            {
                foreach (var item in maps)
                {
                    // Keys and values are trimmed and lowercased to match the cache keys, so map
                    // entries differing only in case collapse into one, with the later entry
                    // winning.
                    modlemaps[item.Key.Trim().ToLower()] = item.Value.Trim().ToLower();
                }
            }
            Dictionary<string, PropertyInfo> returnvalue = new Dictionary<string, PropertyInfo>();
            var properties = GetProperties(typeof(T));
            // "*" expands to every lowercased property name in the cache.
            if (fields.Trim() == "*") fields = string.Join(",", properties.Keys);
            var allfield = fields.Split(',');
            string key;
            foreach (string parm in allfield)
            {
                key = parm.Trim().ToLower();
                if (returnvalue.ContainsKey(key)) continue;//如果表字段重复则只取第一个,否则Insert方法报错
                // Example: maps {"user_name":"Name"} with fields "user_name,Age" gives
                // user_name→Name and age→Age. A map entry naming an unknown property falls back to
                // matching the column name itself.
                if (modlemaps.ContainsKey(key) && properties.ContainsKey(modlemaps[key])) returnvalue[key] = properties[modlemaps[key]];
                else if (properties.ContainsKey(key)) returnvalue[key] = properties[key];
            }
            return returnvalue;
        }
        /// <summary>
        /// 按指定的关键字段修改
        /// </summary>
        /// <typeparam name="TCommand">引擎类型</typeparam>
        /// <typeparam name="T">数据类型</typeparam>
        /// <param name="cmd">引擎Command对象</param>
        /// <param name="tablename">表名</param>
        /// <param name="maps">模型字段与数据值对应关系,Key：模型表对应的字段,Value:Modle对应的属性,如果为空则自动匹配</param>
        /// <param name="modle">传入负责修改的字段的具体值</param>
        /// <param name="pkfields">作为修改条件的关键字段</param>
        /// <param name="fields">传入负责修改的字段</param>
        /// <returns>影响行数</returns>
        public static int Update<TCommand, T>(TCommand cmd, string tablename, Dictionary<string, string> maps, T modle, string pkfields, string fields = "*")
            where TCommand : DbCommand
        {
            // Key columns and SET columns are mapped independently. A column named in both lists
            // stays in WHERE alone, so each name is bound once.
            var keyMaps = GetTargetMaps<T>(maps, pkfields);//传入修改条件的关键字段
            var properties = GetTargetMaps<T>(maps, fields);//传入负责修改的字段
            cmd.CommandType = System.Data.CommandType.Text;
            cmd.Parameters.Clear();

            string keystr = string.Empty;
            // Builds "a = @a AND b = @b" from the key columns and binds each key value from the
            // model as it goes.
            foreach (var keyMap in keyMaps)
            {
                if (string.IsNullOrEmpty(keystr))
                {
                    keystr = string.Format("{0} = @{0}", keyMap.Key);
                }
                else keystr += string.Format(" AND {0} = @{0}", keyMap.Key);
                AddWithValue(cmd, "@" + keyMap.Key, keyMap.Value.GetGetMethod().Invoke(modle, null));
            }
            // Raised when pkfields matches no property.
            if (string.IsNullOrEmpty(keystr)) throw new Exception("没有一个有效的条件字段");

            string field = string.Empty;
            foreach (var property in properties)
            {
                if (keyMaps.ContainsKey(property.Key)) continue;
                if (string.IsNullOrEmpty(field))
                {
                    field = string.Format("{0} = @{0}", property.Key);
                }
                else
                {
                    field += string.Format(", {0} = @{0}", property.Key);
                }
                AddWithValue(cmd, "@" + property.Key, property.Value.GetGetMethod().Invoke(modle, null));
            }
            // A field list that matches no property outside the key reaches this error.
            if (string.IsNullOrEmpty(field)) throw new Exception("没有一个有效更新字段");
            // Example: pkfields "Id" and fields "*" on a class with Id and Name give "UPDATE User
            // SET name = @name WHERE id = @id".
            cmd.CommandText = string.Format("UPDATE {0} SET {1} WHERE {2}", tablename, field, keystr);
            int result;
            try
            {
                result= cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                Trace.Write(ex.ToString());
                Trace.Write(ModleToString(modle));
                throw;
            }
            return result;
        }
        /// <summary>
        /// 根据传入配置按条件修改
        /// </summary>
        /// <typeparam name="TCommand">引擎类型</typeparam>
        /// <typeparam name="T">数据类型</typeparam>
        /// <param name="cmd">引擎Command对象</param>
        /// <param name="modle">传入模型对象</param>
        /// <param name="fields">传入负责修改的字段</param>
        /// <returns>影响行数</returns>
        public static int Update<TCommand, T>(TCommand cmd, T modle, string fields = "*")
            where TCommand : DbCommand
        {
            // Picks the first PK entry whose properties are all non-null, e.g. keys {"Id","Code"}
            // with Id null and Code set chooses "Code". If every entry holds a null, the first
            // entry is used and its null values are bound as DBNull.
            string[] intro_keys = GetPKs(typeof(T));//传入修改条件的关键字段
            if (intro_keys == null || intro_keys.Length == 0) throw new Exception(string.Format("当前类{0}没有定义关键字段", typeof(T).Name));
            string key = intro_keys[0];
            if (intro_keys.Length > 0)
            {
                foreach (var item in intro_keys)
                {
                    if (string.IsNullOrEmpty(item))
                    {
                        throw new Exception(string.Format("模型类{0}的主键不能为空", typeof(T).FullName));
                    }
                    bool isnull = false;
                    // As in GetNotNullProperties, each entry is a comma-separated list, and an
                    // entry matching no property throws.
                    var pros = GetProperties(typeof(T), item);
                    if (pros.Count == 0)
                    {
                        throw new Exception(string.Format("模型类{0}的主键与字段名不符", typeof(T).FullName));
                    }
                    foreach (var pro in pros)
                    {
                        MethodInfo getmethod = pro.GetGetMethod();
                        object val = getmethod.Invoke(modle, null);
                        if (val == null)
                        {
                            isnull = true;
                            break;
                        }
                    }
                    if (!isnull)
                    {
                        key = item;
                        break;
                    }
                }
            }
            // The chosen entry string is passed on as pkfields, so Update maps it without any
            // column map against T's class-named table.
            return Update(cmd, typeof(T).Name, null, modle, key, fields);
        }
        /// <summary>
        /// Updates the row found by the first fully non-null key entry, or inserts when no such
        /// entry exists or the update affects no row. When fields leaves only key columns, a COUNT
        /// decides instead: a missing row is inserted, an existing one returns 0. Otherwise the
        /// result is the update or insert row count. Any failure is traced with a model dump and
        /// rethrown.
        /// </summary>
        public static int InsertOrUpdate<TCommand, T>(TCommand cmd, T modle, string fields = "*")
            where TCommand : DbCommand
        {
            try
            {
                bool needInsert = false;
                string[] intro_keys = GetPKs(typeof(T));//传入修改条件的关键字段
                if (intro_keys == null || intro_keys.Length == 0)
                {
                    needInsert = true;
                }
                IList<PropertyInfo> intro_properties = null;
                if (!needInsert)
                {
                    foreach (var item in intro_keys)
                    {
                        if (string.IsNullOrEmpty(item))
                        {
                            throw new Exception(string.Format("模型类{0}的主键不能为空", typeof(T).FullName));
                        }
                        bool isnull = false;
                        var pros = GetProperties(typeof(T), item);
                        if (pros.Count == 0)
                        {
                            throw new Exception(string.Format("模型类{0}的主键与字段名不符", typeof(T).FullName));
                        }
                        foreach (var pro in pros)
                        {
                            MethodInfo getmethod = pro.GetGetMethod();
                            object val = getmethod.Invoke(modle, null);
                            if (val == null)
                            {
                                isnull = true;
                                break;
                            }
                        }
                        if (!isnull)
                        {
                            intro_properties = pros;
                            break;
                        }
                    }
                    // Every entry holds a null, so no row can be addressed and the model is
                    // inserted as it stands.
                    if (intro_properties == null) needInsert = true;
                }
                List<PropertyInfo> modle_properties = null;
                if (!needInsert)
                {
                    modle_properties = GetProperties(typeof(T), fields);
                    // The fallback copies the cached values into a new List, so the removals below
                    // do not alter the shared cache.
                    if (modle_properties.Count == 0) modle_properties = new List<PropertyInfo>(GetProperties(typeof(T)).Values);
                    HashSet<string> keys = new HashSet<string>();
                    foreach (var item in intro_properties)
                    {
                        keys.Add(item.Name);
                    }
                    // Iterating backwards keeps RemoveAt from shifting items not yet visited;
                    // removing the key columns keeps them out of the SET list.
                    for (int i = modle_properties.Count - 1; i >= 0; i--)
                    {
                        if (keys.Contains(modle_properties[i].Name)) modle_properties.RemoveAt(i);
                    }
                    if (modle_properties.Count == 0)
                    {
                        // With nothing to update, an existence check on the key alone decides
                        // whether to insert.
                        string sel = string.Format("SELECT COUNT(0) FROM " + typeof(T).Name + " WHERE {0}=@{0}", intro_properties[0].Name);
                        for (int i = 1; i < intro_properties.Count; i++)
                        {
                            sel += string.Format(" AND {0}=@{0}", intro_properties[i].Name);
                        }
                        cmd.CommandText = sel;
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.Parameters.Clear();
                        foreach (var item in intro_properties)
                        {
                            MethodInfo getmethod = item.GetGetMethod();
                            object val = getmethod.Invoke(modle, null);
                            AddWithValue(cmd, "@" + item.Name, val);
                        }
                        // COUNT is read as an unsigned value; 0 means the key has no row yet.
                        uint result = Convert.ToUInt32(cmd.ExecuteScalar());
                        if (result == 0) needInsert = true;
                    }
                    else
                    {
                        string selstr = string.Format("UPDATE " + typeof(T).Name + " SET {0}=@{0}", modle_properties[0].Name);
                        for (int i = 1; i < modle_properties.Count; i++)
                        {
                            selstr += string.Format(",{0}=@{0}", modle_properties[i].Name);
                        }
                        selstr += string.Format(" WHERE {0}=@{0}", intro_properties[0].Name);
                        for (int i = 1; i < intro_properties.Count; i++)
                        {
                            selstr += string.Format(" AND {0}=@{0}", intro_properties[i].Name);
                        }
                        cmd.CommandText = selstr;
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.Parameters.Clear();
                        foreach (var item in intro_properties)
                        {
                            MethodInfo getmethod = item.GetGetMethod();
                            object val = getmethod.Invoke(modle, null);
                            AddWithValue(cmd, "@" + item.Name, val);
                        }
                        foreach (var item in modle_properties)
                        {
                            MethodInfo getmethod = item.GetGetMethod();
                            object val = getmethod.Invoke(modle, null);
                            AddWithValue(cmd, "@" + item.Name, val);
                        }
                        int result = cmd.ExecuteNonQuery();
                        // Zero affected rows means the key is absent, so control falls through to
                        // the insert.
                        if (result == 0) needInsert = true;
                        else return result;
                    }
                }
                if (needInsert)
                {
                    // The list is still null only when the insert was decided before any update
                    // attempt.
                    if (modle_properties == null)
                    {
                        modle_properties = GetProperties(typeof(T), fields);
                        if (modle_properties.Count == 0) modle_properties = new List<PropertyInfo>(GetProperties(typeof(T)).Values);
                    }
                    // Key columns are appended after the others; they were removed earlier on the
                    // update path, so no column appears twice.
                    if (intro_properties != null)
                        modle_properties.AddRange(intro_properties);
                    if (modle_properties.Count == 0) throw new Exception(string.Format("模型{0}没有字段定义", typeof(T).FullName));
                    string selstr = string.Format("INSERT INTO " + typeof(T).Name + "({0}", modle_properties[0].Name);
                    for (int i = 1; i < modle_properties.Count; i++)
                    {
                        selstr += string.Format(",{0}", modle_properties[i].Name);
                    }
                    selstr += string.Format(") VALUES(@{0}", modle_properties[0].Name);
                    for (int i = 1; i < modle_properties.Count; i++)
                    {
                        selstr += string.Format(",@{0}", modle_properties[i].Name);
                    }
                    selstr += ")";
                    cmd.CommandText = selstr;
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.Clear();
                    foreach (var item in modle_properties)
                    {
                        MethodInfo getmethod = item.GetGetMethod();
                        object val = getmethod.Invoke(modle, null);
                        AddWithValue(cmd, "@" + item.Name, val);
                    }
                    return cmd.ExecuteNonQuery();
                }
                // Reached only when the COUNT found an existing row and no non-key field was
                // given.
                return 0;
            }
            catch (Exception ex)
            {
                Trace.Write(ex.ToString());
                Trace.Write(ModleToString(modle));
                throw;
            }
        }
        /// <summary>
        /// Renders a model for trace output, e.g. Ns.User:{Id:"3",Name:"nil"}: a null value prints
        /// as nil, a property without a getter is skipped, and a null model gives "{}".
        /// </summary>
        private static object ModleToString(object modle)
        {
            if (modle == null) return "{}";
            var infos = GetProperties(modle.GetType()).Values;
            StringBuilder sb = new StringBuilder();
            sb.Append(modle.GetType().ToString() + ":{");
            // first turns true once the first pair is written, so only later pairs get a leading
            // comma.
            bool first = false;
            foreach (var item in infos)
            {
                var method = item.GetGetMethod();
                if (method == null) continue;
                var val = method.Invoke(modle, null);
                string tempval = string.Format("{0}:\"{1}\"", item.Name, val ?? "nil");
                if (!first)
                {
                    sb.Append(tempval);
                    first = true;
                }
                else sb.Append("," + tempval);
            }
            sb.Append("}");
            return sb.ToString();
        }
        /// <summary>
        /// Splits outputFields on commas, trims and lowercases each name, and keeps matches in the
        /// given order. Unknown names, "*" included, are dropped, and a name listed twice appears
        /// twice. A new list is returned on each call.
        /// </summary>
        private static List<PropertyInfo> GetProperties(Type type, string outputFields)
        {
            List<PropertyInfo> returnlist = new List<PropertyInfo>();
            var allproperties = GetProperties(type);
            string[] fields = outputFields.Split(',');
            foreach (var item in fields)
            {
                string cutstr = item.Trim().ToLower();
                if (allproperties.ContainsKey(cutstr)) returnlist.Add(allproperties[cutstr]);
            }
            return returnlist;
        }
        /// <summary>
        /// Caches the public properties of a type by trimmed, lowercased name. When two names
        /// differ only in case, only the one met first in reflection order is kept. The stored
        /// dictionary is returned and read outside the lock, so it must not be changed once cached.
        /// </summary>
        private static Dictionary<string, PropertyInfo> GetProperties(Type type)
        {
            lock (_syncRoot_typeinfoCache)
            {
                if (_typeinfoCache.ContainsKey(type)) return _typeinfoCache[type];
                PropertyInfo[] infos = type.GetProperties();
                Dictionary<string, PropertyInfo> dic = new Dictionary<string, PropertyInfo>();
                string temp;
                foreach (var item in infos)
                {
                    temp = item.Name.Trim().ToLower();
                    if (!dic.ContainsKey(temp))
                    {
                        dic[temp] = item;
                    }
                }
                _typeinfoCache[type] = dic;
                return dic;
            }
        }
        /// <summary>
        /// Guards _type_pks.
        /// </summary>
        private static object _pksyncRoot = new object();
        private static Dictionary<Type, string[]> _type_pks = new Dictionary<Type, string[]>();
        private static Dictionary<Type, Dictionary<string, PropertyInfo>> _typeinfoCache = new Dictionary<Type, Dictionary<string, PropertyInfo>>();
        private static object _syncRoot_typeinfoCache = new object();
        /// <summary>
        /// Engine registry keyed by concrete command type, guarded by _eng_root.
        /// </summary>
        private static Dictionary<Type, ISqlEngine> _cmd_engines = new Dictionary<Type, ISqlEngine>();
        private static object _eng_root = new object();
        /// <summary>
        /// Registers engine under typeof(T), replacing any earlier engine for that type. Lookups
        /// use cmd.GetType(), so an engine registered for a base command type does not serve
        /// derived command classes.
        /// </summary>
        public static void Add<T>(SqlEngine<T> engine)
            where T : DbCommand
        {
            if (engine == null) throw new Exception("engine参数不能为null");
            lock (_eng_root)
            {
                _cmd_engines[typeof(T)] = engine;
            }
        }
        /// <summary>
        /// Returns the engine registered for exactly this type, or throws when there is none.
        /// </summary>
        private static ISqlEngine GetEngine(Type type)
        {
            lock (_eng_root)
            {
                if (!_cmd_engines.ContainsKey(type))
                {
                    throw new Exception(string.Format("{0}未关联数据库引擎", type.FullName));
                }
                return _cmd_engines[type];
            }
        }
    }
}
