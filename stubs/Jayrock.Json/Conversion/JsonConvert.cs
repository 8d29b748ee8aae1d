// Replacement of the outside JSON library Jayrock (Jayrock.Json.Conversion.JsonConvert), written
// for this project with only the members its code calls; the JSON text itself is read and written
// by Newtonsoft.Json. It is not the library itself; see README.md.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Jayrock.Json.Conversion
{
    /// <summary>
    /// Converts between JSON text and objects. Binary values can travel outside the text: on export
    /// each byte[] goes into a files dictionary under a new key that the text holds instead, and on
    /// import a byte[] member whose text is such a key takes those bytes.
    /// </summary>
    public static class JsonConvert
    {
        /// <summary>
        /// Reads JSON text into JsonObject, JsonArray, string, bool, int, long or decimal values.
        /// </summary>
        public static object Import(string text)
        {
            return ToPlain(Parse(text));
        }

        public static object Import(Type type, string text, IDictionary<string, byte[]> files)
        {
            if (type == null) throw new ArgumentNullException("type");
            return ToType(type, Parse(text), files);
        }

        public static string ExportToString(object value)
        {
            StringBuilder sb = new StringBuilder();
            Export(value, sb, null, null);
            return sb.ToString();
        }

        public static void Export(object value, StringBuilder output, IDictionary<string, byte[]> files, string prefix)
        {
            using (StringWriter sw = new StringWriter(output, CultureInfo.InvariantCulture))
            using (JsonTextWriter writer = new JsonTextWriter(sw))
            {
                Write(writer, value, files, prefix ?? string.Empty);
            }
        }

        private static JToken Parse(string text)
        {
            if (text == null) throw new ArgumentNullException("text");
            using (JsonTextReader reader = new JsonTextReader(new StringReader(text)))
            {
                reader.DateParseHandling = DateParseHandling.None;
                reader.FloatParseHandling = FloatParseHandling.Decimal;
                return JToken.ReadFrom(reader);
            }
        }

        private static object ToPlain(JToken token)
        {
            switch (token.Type)
            {
                case JTokenType.Object:
                    JsonObject obj = new JsonObject();
                    foreach (JProperty p in ((JObject)token).Properties()) obj[p.Name] = ToPlain(p.Value);
                    return obj;
                case JTokenType.Array:
                    JsonArray arr = new JsonArray();
                    foreach (JToken item in (JArray)token) arr.Add(ToPlain(item));
                    return arr;
                case JTokenType.Integer:
                    object n = ((JValue)token).Value;
                    if (n is long && (long)n >= int.MinValue && (long)n <= int.MaxValue) return (int)(long)n;
                    return n;
                case JTokenType.Null:
                case JTokenType.Undefined:
                    return null;
                default:
                    return ((JValue)token).Value;
            }
        }

        private static object ToType(Type type, JToken token, IDictionary<string, byte[]> files)
        {
            if (token == null || token.Type == JTokenType.Null || token.Type == JTokenType.Undefined)
            {
                return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            }
            Type under = Nullable.GetUnderlyingType(type);
            if (under != null) type = under;
            if (type == typeof(object)) return ToPlain(token);
            if (typeof(JsonObject).IsAssignableFrom(type))
            {
                JsonObject obj = (JsonObject)Activator.CreateInstance(type, true);
                foreach (JProperty p in Expect<JObject>(token, type).Properties()) obj[p.Name] = ToPlain(p.Value);
                return obj;
            }
            if (typeof(JsonArray).IsAssignableFrom(type))
            {
                JsonArray arr = (JsonArray)Activator.CreateInstance(type, true);
                foreach (JToken item in Expect<JArray>(token, type)) arr.Add(ToPlain(item));
                return arr;
            }
            if (type == typeof(byte[]))
            {
                string s = (string)token;
                byte[] bytes;
                if (files != null && files.TryGetValue(s, out bytes)) return bytes;
                return Convert.FromBase64String(s);
            }
            if (type == typeof(string))
            {
                if (token is JValue) return token.Type == JTokenType.Boolean ? ((bool)token ? "true" : "false")
                    : Convert.ToString(((JValue)token).Value, CultureInfo.InvariantCulture);
                return token.ToString(Formatting.None);
            }
            if (type.IsEnum)
            {
                return token.Type == JTokenType.String ? Enum.Parse(type, (string)token, true) : Enum.ToObject(type, (long)token);
            }
            if (type == typeof(DateTime))
            {
                return DateTime.Parse((string)token, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            }
            if (type == typeof(Guid)) return new Guid((string)token);
            if (type.IsPrimitive || type == typeof(decimal))
            {
                return Convert.ChangeType(((JValue)token).Value, type, CultureInfo.InvariantCulture);
            }
            if (type.IsArray)
            {
                Type elementType = type.GetElementType();
                JArray items = Expect<JArray>(token, type);
                Array array = Array.CreateInstance(elementType, items.Count);
                for (int i = 0; i < items.Count; i++) array.SetValue(ToType(elementType, items[i], files), i);
                return array;
            }
            Type dictType = GenericOf(type, typeof(IDictionary<,>));
            if (dictType != null)
            {
                Type[] args = dictType.GetGenericArguments();
                IDictionary dict = (IDictionary)Activator.CreateInstance(type.IsInterface ? typeof(Dictionary<,>).MakeGenericType(args) : type);
                foreach (JProperty p in Expect<JObject>(token, type).Properties()) dict[p.Name] = ToType(args[1], p.Value, files);
                return dict;
            }
            Type listType = GenericOf(type, typeof(IEnumerable<>));
            if (listType != null)
            {
                Type elementType = listType.GetGenericArguments()[0];
                IList list = (IList)Activator.CreateInstance(type.IsInterface ? typeof(List<>).MakeGenericType(elementType) : type);
                foreach (JToken item in Expect<JArray>(token, type)) list.Add(ToType(elementType, item, files));
                return list;
            }
            object result = Activator.CreateInstance(type, true);
            Dictionary<string, MemberInfo> members = Members(type);
            foreach (JProperty p in Expect<JObject>(token, type).Properties())
            {
                MemberInfo member;
                if (!members.TryGetValue(p.Name, out member)) continue;
                PropertyInfo prop = member as PropertyInfo;
                if (prop != null)
                {
                    if (prop.GetSetMethod() != null) prop.SetValue(result, ToType(prop.PropertyType, p.Value, files), null);
                }
                else
                {
                    FieldInfo field = (FieldInfo)member;
                    field.SetValue(result, ToType(field.FieldType, p.Value, files));
                }
            }
            return result;
        }

        private static T Expect<T>(JToken token, Type type) where T : JToken
        {
            T t = token as T;
            if (t == null) throw new JsonException(string.Format("Cannot import {0} from a JSON {1}.", type.FullName, token.Type));
            return t;
        }

        private static Type GenericOf(Type type, Type definition)
        {
            if (type.IsGenericType && type.GetGenericTypeDefinition() == definition) return type;
            foreach (Type i in type.GetInterfaces())
            {
                if (i.IsGenericType && i.GetGenericTypeDefinition() == definition) return i;
            }
            return null;
        }

        /// <summary>
        /// Public instance properties (no indexers) and fields by name, case-insensitively.
        /// </summary>
        private static Dictionary<string, MemberInfo> Members(Type type)
        {
            Dictionary<string, MemberInfo> members = new Dictionary<string, MemberInfo>(StringComparer.OrdinalIgnoreCase);
            foreach (PropertyInfo p in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (p.GetIndexParameters().Length == 0 && !members.ContainsKey(p.Name)) members[p.Name] = p;
            }
            foreach (FieldInfo f in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!members.ContainsKey(f.Name)) members[f.Name] = f;
            }
            return members;
        }

        private static void Write(JsonWriter writer, object value, IDictionary<string, byte[]> files, string prefix)
        {
            if (value == null || value is DBNull)
            {
                writer.WriteNull();
            }
            else if (value is string || value is char || value is Guid || value is Enum)
            {
                writer.WriteValue(value.ToString());
            }
            else if (value is byte[])
            {
                if (files == null)
                {
                    writer.WriteValue(Convert.ToBase64String((byte[])value));
                    return;
                }
                int n = files.Count;
                string key;
                do { key = prefix + "bin" + n++; } while (files.ContainsKey(key));
                files[key] = (byte[])value;
                writer.WriteValue(key);
            }
            else if (value is bool || value is DateTime || value is decimal || value.GetType().IsPrimitive)
            {
                writer.WriteValue(value);
            }
            else if (value is JsonObject)
            {
                writer.WriteStartObject();
                foreach (DictionaryEntry e in (JsonObject)value)
                {
                    writer.WritePropertyName((string)e.Key);
                    Write(writer, e.Value, files, prefix);
                }
                writer.WriteEndObject();
            }
            else if (value is IDictionary)
            {
                writer.WriteStartObject();
                foreach (DictionaryEntry e in (IDictionary)value)
                {
                    writer.WritePropertyName(Convert.ToString(e.Key, CultureInfo.InvariantCulture));
                    Write(writer, e.Value, files, prefix);
                }
                writer.WriteEndObject();
            }
            else if (value is IEnumerable)
            {
                writer.WriteStartArray();
                foreach (object item in (IEnumerable)value) Write(writer, item, files, prefix);
                writer.WriteEndArray();
            }
            else
            {
                writer.WriteStartObject();
                foreach (MemberInfo member in Members(value.GetType()).Values)
                {
                    PropertyInfo prop = member as PropertyInfo;
                    if (prop != null && prop.GetGetMethod() == null) continue;
                    writer.WritePropertyName(member.Name);
                    Write(writer, prop != null ? prop.GetValue(value, null) : ((FieldInfo)member).GetValue(value), files, prefix);
                }
                writer.WriteEndObject();
            }
        }
    }
}
