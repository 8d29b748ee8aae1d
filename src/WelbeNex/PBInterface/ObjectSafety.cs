/*
 * Supplies the IObjectSafety answers and the COM registration steps for the WelbeNex controls.
 * GetInterfaceSafetyOptions reports both safety bits as supported. It enables the untrusted-caller
 * bit for the dispatch interfaces and the untrusted-data bit for the persistence interfaces.
 * SetInterfaceSafetyOptions accepts a request only when the masked options equal exactly that same
 * bit. RegisterClass and UnregisterClass add and remove the Control subkey and the InprocServer32
 * CodeBase value under the class key, and show a message box when an error occurs.
 */
using System;
using System.Text;
using Microsoft.Win32;
using System.Reflection;
using System.Windows.Forms;

namespace WelbeNex.PBInterface
{
    public static class ObjectSafety   //The implemented IObjectSafety
    {
        /// <summary>
        /// Compared against Guid.ToString("B"), which yields lowercase hex in braces. The switch is
        /// case-sensitive, so these constants must keep that exact form.
        /// </summary>
        private const string _IID_IDispatch = "{00020400-0000-0000-c000-000000000046}";
        private const string _IID_IDispatchEx = "{a6ef9860-c720-11d0-9337-00a0c90dcaa9}";
        private const string _IID_IPersistStorage = "{0000010a-0000-0000-c000-000000000046}";
        private const string _IID_IPersistStream = "{00000109-0000-0000-c000-000000000046}";
        private const string _IID_IPersistPropertyBag = "{37d84f60-42cb-11ce-8135-00aa004bb851}";

        private const int INTERFACESAFE_FOR_UNTRUSTED_CALLER = 0x00000001;
        private const int INTERFACESAFE_FOR_UNTRUSTED_DATA = 0x00000002;
        private const int S_OK = 0;
        private const int E_FAIL = unchecked((int)0x80004005);
        private const int E_NOINTERFACE = unchecked((int)0x80004002);
        /// <summary>
        /// These flags decide whether the matching safety bit is reported as enabled and whether a
        /// Set request is accepted.
        /// </summary>
        private static bool _fSafeForScripting = true;
        private static bool _fSafeForInitializing = true;

        public static int GetInterfaceSafetyOptions(ref System.Guid riid,
            ref int pdwSupportedOptions, ref int pdwEnabledOptions)
        {
            int Rslt = E_FAIL;

            string strGUID = riid.ToString("B");
            // The supported mask is set to 3 even when the interface is unknown and E_NOINTERFACE
            // is returned.
            pdwSupportedOptions = INTERFACESAFE_FOR_UNTRUSTED_CALLER | INTERFACESAFE_FOR_UNTRUSTED_DATA;
            switch (strGUID)
            {
                case _IID_IDispatch:
                case _IID_IDispatchEx:
                    Rslt = S_OK;
                    // Reset to 0 first, so a false flag reports nothing enabled while still
                    // returning S_OK.
                    pdwEnabledOptions = 0;
                    if (_fSafeForScripting == true)
                        pdwEnabledOptions = INTERFACESAFE_FOR_UNTRUSTED_CALLER;
                    break;
                case _IID_IPersistStorage:
                case _IID_IPersistStream:
                case _IID_IPersistPropertyBag:
                    Rslt = S_OK;
                    pdwEnabledOptions = 0;
                    if (_fSafeForInitializing == true)
                        pdwEnabledOptions = INTERFACESAFE_FOR_UNTRUSTED_DATA;
                    break;
                default:
                    Rslt = E_NOINTERFACE;
                    break;

            }	//switch

            return Rslt;
        }	//GetInterfaceSafetyOptions

        public static int SetInterfaceSafetyOptions(ref System.Guid riid,
                int dwOptionSetMask, int dwEnabledOptions)
        {
            int Rslt = E_FAIL;

            string strGUID = riid.ToString("B");
            switch (strGUID)
            {
                case _IID_IDispatch:
                case _IID_IDispatchEx:
                    // Only the bits inside the mask count, and they must equal the caller bit
                    // exactly. For example, mask 3 with enabled 1 gives S_OK, while mask 3 with
                    // enabled 3 gives 3, which fails and returns E_FAIL.
                    if (((dwEnabledOptions & dwOptionSetMask) == INTERFACESAFE_FOR_UNTRUSTED_CALLER) &&
                        (_fSafeForScripting == true))
                        Rslt = S_OK;
                    break;
                case _IID_IPersistStorage:
                case _IID_IPersistStream:
                case _IID_IPersistPropertyBag:
                    // The same exact-match rule applies for persistence interfaces, but with the
                    // untrusted-data bit (2).
                    if (((dwEnabledOptions & dwOptionSetMask) == INTERFACESAFE_FOR_UNTRUSTED_DATA) &&
                        (_fSafeForInitializing == true))
                        Rslt = S_OK;
                    break;
                default:
                    Rslt = E_NOINTERFACE;
                    break;

            }	//switch

            return Rslt;
        }	//SetInterfaceSafetyOptions

        #region Custom UserControl COM Registration

        public static void RegisterClass(String key)
        {
            try
            {
                StringBuilder skey = new StringBuilder(key);
                // The hook receives a full path that begins with the HKEY_CLASSES_ROOT name. That
                // prefix is removed so the rest can be opened relative to Registry.ClassesRoot.
                skey.Replace("HKEY_CLASSES_ROOT\\", "");
                RegistryKey regKey = Registry.ClassesRoot.OpenSubKey(skey.ToString(), true);
                // The Control subkey is created empty. Its presence is what marks the class as a
                // control.
                RegistryKey ctrl = regKey.CreateSubKey("Control");
                ctrl.Close();
                RegistryKey inprocServer32 = regKey.CreateSubKey("InprocServer32");
                // Records the assembly's code base location under InprocServer32.
                inprocServer32.SetValue("CodeBase", Assembly.GetExecutingAssembly().CodeBase);
                inprocServer32.Close();
                regKey.Close();
            }
            catch (Exception e)
            {
                // Any exception, including a null key when the path does not exist, is shown to
                // the user with the key and exception text rather than rethrown.
                MessageBox.Show(key + "注册失败\r\n" + e.ToString());
            }
        }

        public static void UnregisterClass(String key)
        {
            try
            {
                StringBuilder skey = new StringBuilder(key);
                skey.Replace("HKEY_CLASSES_ROOT\\", "");
                RegistryKey regKey = Registry.ClassesRoot.OpenSubKey(skey.ToString(), true);
                // A missing class key makes unregistration a silent no-op.
                if (regKey == null)
                    return;

                try
                {
                    // Passing false means a missing subkey or value is ignored instead of raising
                    // an exception.
                    regKey.DeleteSubKey("Control", false);
                    RegistryKey inprocServer32 = regKey.OpenSubKey("InprocServer32", true);
                    // Returning here still runs the outer finally, so regKey is closed.
                    if (inprocServer32 == null)
                        return;

                    try
                    {
                        inprocServer32.DeleteValue("CodeBase", false);
                    }
                    finally
                    {
                        inprocServer32.Close();
                    }
                }
                finally
                {
                    // The nested finally blocks close InprocServer32 first and then the class key,
                    // even when a delete throws.
                    regKey.Close();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(key + "注销失败\r\n" + e.ToString());
            }
        }
        #endregion

    }	//end class
}
