using System.Reflection;
using System.Diagnostics;

namespace WelbeNex
{
    public static class GlobalVar
    {
        private static string _version = string.Empty;
        public static string Version
        {
            get
            {
                if (string.IsNullOrEmpty(_version))
                {
                    Assembly myAssembly = Assembly.GetExecutingAssembly();
                    FileVersionInfo myFileVersionInfo = FileVersionInfo.GetVersionInfo(myAssembly.Location);
                    _version = myFileVersionInfo.FileVersion;
                }
                return _version;
            }
        }
    }
}
