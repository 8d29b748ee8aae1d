using TelteVel.PBCom;
using TelteVel.Text.Parser;

namespace TelteVel.Json.COM
{
    /// <summary>
    /// JSON text of the dictionaries handed to the host's windows.
    /// </summary>
    public static class SerializeHelper
    {
        public static string MyToString(IPBDictionary dict)
        {
            return new LJParser().ToJson(dict);
        }
    }
}
