using System;
using System.Text;
using System.Net;
using System.Security.Permissions;
using System.Security;
using System.Runtime.InteropServices;
using System.ComponentModel;
using WebWW.HttpHelper;

namespace Top.Api.Util
{
    internal static class IECookies
    {
        [SecurityCritical]
        public static string GetCookieInternal(Uri uri, bool throwIfNoCookie)
        {


            uint num = 0;
            String url = UriToString(uri);
            uint flags = (uint)NativeMethods.InternetCookieFlags.INTERNET_COOKIE_HTTPONLY;
            if (NativeMethods.InternetGetCookieEx(url, null, null, ref num, flags, System.IntPtr.Zero))
            {
                num++;
                var cookieData = new StringBuilder((int)num);
                if (NativeMethods.InternetGetCookieEx(url, null, cookieData, ref num, flags, System.IntPtr.Zero))
                {
                    DemandWebPermission(uri);
                    return cookieData.ToString();
                }
            }
            int hr = Marshal.GetLastWin32Error();
            if (throwIfNoCookie || hr != NativeMethods.ERROR_NO_MORE_ITEMS)
            {
                throw new Win32Exception(hr);
            }
            return null;
        }

        private static void DemandWebPermission(Uri uri)
        {
            string uriString = UriToString(uri);
            if (uri.IsFile)
            {
                string localPath = uri.LocalPath;
                new FileIOPermission(FileIOPermissionAccess.Read, localPath).Demand();
            }
            else
            {
                new WebPermission(NetworkAccess.Connect, uriString).Demand();
            }
        }
        private static string UriToString(Uri uri)
        {
            if (uri == null) throw new ArgumentNullException("uri");
            UriComponents flags = uri.IsAbsoluteUri ? UriComponents.AbsoluteUri : UriComponents.SerializationInfoString;

            return new StringBuilder(uri.GetComponents(flags, UriFormat.SafeUnescaped),
                NativeMethods.INTERNET_MAX_URL_LENGTH).ToString();
        }
    }
}
