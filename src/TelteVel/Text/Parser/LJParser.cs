/*
 * Thin wrapper over Jayrock's JsonConvert. JsonParse imports a string as JSON into the requested
 * type; any other object is first exported with ToJson and re-imported, converting it to the
 * target type. ToJson exports into a StringBuilder, passing the files dictionary and prefix
 * straight to Export.
 */
using Jayrock.Json.Conversion;
using System;
using System.Collections.Generic;
using System.Text;

namespace TelteVel.Text.Parser
{
    public sealed class LJParser
    {
        public object JsonParse(Type type, object jsonstr)
        {
            return this.JsonParse(type, jsonstr, null);
        }

        public object JsonParse(Type type, object jsonstr, IDictionary<string, byte[]> files)
        {
            if (type == null) throw new ArgumentNullException("type");
            if (jsonstr == null) throw new ArgumentNullException("jsonstr");
            // A string is taken as JSON text; e.g. passing a response object with type T
            // re-serializes it and builds a new T.
            if (typeof(string).IsAssignableFrom(jsonstr.GetType()))
            {
                return JsonConvert.Import(type, jsonstr as string, files);
            }
            else
            {
                return JsonConvert.Import(type, this.ToJson(jsonstr), files);
            }
        }
        public T JsonParse<T>(object jsonstr)
        {
            return this.JsonParse<T>(jsonstr, null);
        }
        public T JsonParse<T>(object jsonstr, IDictionary<string, byte[]> files)
        {
            return (T)this.JsonParse(typeof(T), jsonstr, files);
        }
        /// <summary>
        /// Without a target type the result is whatever JsonConvert.Import builds from the JSON.
        /// </summary>
        public object JsonParse(object jsonstr)
        {
            if (jsonstr == null) throw new ArgumentNullException("jsonstr");
            if (typeof(string).IsAssignableFrom(jsonstr.GetType()))
            {
                return JsonConvert.Import(jsonstr as string);
            }
            else
            {
                return JsonConvert.Import(this.ToJson(jsonstr));
            }
        }

        public string ToJson(object obj)
        {
            return this.ToJson(obj, null, null);
        }
        /// <summary>
        /// P1Client passes an empty dictionary here and sends whatever Export adds to it as
        /// attachments.
        /// </summary>
        public string ToJson(object obj, IDictionary<string, byte[]> files)
        {
            return this.ToJson(obj, files, null);
        }
        public string ToJson(object obj, IDictionary<string, byte[]> files, string prefix)
        {
            StringBuilder builder = new StringBuilder();
            JsonConvert.Export(obj, builder,files,prefix);
            return builder.ToString();
        }
    }
}
