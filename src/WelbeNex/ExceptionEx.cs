/*
 * Prefixes exception text with the DLL version so every returned error names its build.
 */
using System;

namespace WelbeNex
{
    public static class ExceptionEx
    {
        public static string ToStringWithVersion(this Exception ex, string version)
        {
            return "\r\n[WelbeNex.dll版本号:" + version + "]\r\n" + ex.ToString();
        }
    }
}
