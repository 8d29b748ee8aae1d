// Replacement of the outside JSON library Jayrock (Jayrock.Json.JsonArray), written for this
// project with only the members its code calls. It is not the library itself; see README.md.
using System;
using System.Collections;
using System.Globalization;
using Jayrock.Json.Conversion;

namespace Jayrock.Json
{
    /// <summary>
    /// JSON array of plain values, JsonObject and JsonArray items.
    /// </summary>
    public class JsonArray : ArrayList
    {
        public JsonArray() { }

        public JsonArray(IEnumerable collection)
        {
            if (collection == null) throw new ArgumentNullException("collection");
            foreach (object item in collection) Add(item);
        }

        public string GetString(int index)
        {
            return Convert.ToString(this[index], CultureInfo.InvariantCulture);
        }

        public int GetInt32(int index)
        {
            return Convert.ToInt32(this[index], CultureInfo.InvariantCulture);
        }

        public override string ToString()
        {
            return JsonConvert.ExportToString(this);
        }
    }
}
