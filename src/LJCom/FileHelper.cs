using System;
using System.Diagnostics;
using System.IO;

namespace LJCom
{
    /// <summary>
    /// Opens a file with the program the system associates with it.
    /// </summary>
    public sealed class FileHelper
    {
        public bool OpenFile(string file, ref string msg)
        {
            try
            {
                Process.Start(new ProcessStartInfo(file) { UseShellExecute = true });
                return true;
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Opens the file, waits until its program ends, and tells whether the file changed.
        /// </summary>
        public bool EditFile(string file, ref bool isEdited, ref string msg)
        {
            try
            {
                DateTime time = File.GetLastWriteTimeUtc(file);
                string md5 = new TelteVel.Tools.Encry.MD5().GetMD5(file);
                using (Process p = Process.Start(new ProcessStartInfo(file) { UseShellExecute = true }))
                {
                    if (p != null) p.WaitForExit();
                }
                isEdited = time != File.GetLastWriteTimeUtc(file) || md5 != new TelteVel.Tools.Encry.MD5().GetMD5(file);
                return true;
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return false;
            }
        }
    }
}
