using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace WelbeNex
{
    /// <summary>
    /// Printer settings of Windows.
    /// </summary>
    public static class PrintHelper
    {
        [DllImport("winspool.drv", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool SetDefaultPrinter(string name);

        /// <summary>
        /// Makes the named printer the default printer of the user.
        /// </summary>
        public static void SetPrinterToDefault(string printerName)
        {
            if (!SetDefaultPrinter(printerName))
            {
                throw new Win32Exception(Marshal.GetLastWin32Error());
            }
        }
    }
}
