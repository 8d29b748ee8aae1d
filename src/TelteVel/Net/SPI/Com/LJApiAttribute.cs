using System;

namespace TelteVel.Net.SPI.Com
{
    /// <summary>
    /// Names the API a request or response belongs to, and whether it needs a token.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class LJApiAttribute : Attribute
    {
        public LJApiAttribute(string apiName) : this(apiName, true) { }

        public LJApiAttribute(string apiName, bool needToken)
        {
            ApiName = apiName;
            NeedToken = needToken;
        }

        public string ApiName { get; private set; }
        public bool NeedToken { get; private set; }
    }
}
