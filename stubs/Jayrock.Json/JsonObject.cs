// Replacement of the outside JSON library Jayrock (Jayrock.Json.JsonObject), written for this
// project with only the members its code calls. It is not the library itself; see README.md.
using System;
using System.Collections;
using System.Collections.Generic;
using Jayrock.Json.Conversion;

namespace Jayrock.Json
{
    /// <summary>
    /// JSON object: named members kept in insertion order, names case-insensitive by default.
    /// </summary>
    public class JsonObject : IEnumerable
    {
        private readonly List<string> _names = new List<string>();
        private readonly Dictionary<string, object> _values;

        public JsonObject() : this(true) { }

        public JsonObject(bool ignoreCase)
        {
            _values = new Dictionary<string, object>(ignoreCase ? StringComparer.OrdinalIgnoreCase : StringComparer.Ordinal);
        }

        public JsonObject(JsonObject obj, bool ignoreCase) : this(ignoreCase)
        {
            if (obj == null) return;
            foreach (string name in obj._names) this[name] = obj._values[name];
        }

        /// <summary>
        /// A missing name reads as null; setting a new name appends it.
        /// </summary>
        public object this[string name]
        {
            get
            {
                object value;
                return _values.TryGetValue(name, out value) ? value : null;
            }
            set
            {
                if (!_values.ContainsKey(name)) _names.Add(name);
                _values[name] = value;
            }
        }

        public int Count
        {
            get { return _names.Count; }
        }

        public bool Contains(string name)
        {
            return name != null && _values.ContainsKey(name);
        }

        public void Remove(string name)
        {
            if (!Contains(name)) return;
            _names.RemoveAll(n => _values.Comparer.Equals(n, name));
            _values.Remove(name);
        }

        public JsonArray GetNamesArray()
        {
            return new JsonArray(_names);
        }

        /// <summary>
        /// Enumerates the members as DictionaryEntry (name, value) in insertion order.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            foreach (string name in _names.ToArray()) yield return new DictionaryEntry(name, _values[name]);
        }

        public override string ToString()
        {
            return JsonConvert.ExportToString(this);
        }
    }
}
