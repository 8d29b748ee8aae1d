/*
 * Runs a command string through cmd.exe with redirected input, output and error and no window.
 * RunCmd starts the shell and types three lines into it: echo off, the command, then exit.
 * RunWithReturn then filters standard output into a result. Run returns at once, without reading
 * any output or waiting for the shell to end.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace TelteVel.Cmd
{
    public static class CMDHelper
    {
        /// <summary>
        /// 执行cmd命令
        /// </summary>
        /// <param name="cmd">要执行的cmd命令字串</param>
        /// <returns>执行结果</returns>
        public static String RunWithReturn(String cmd, String workingdir=null)
        {
            using (Process p = new Process())
            {
                // An empty or missing directory is ignored, and cmd then starts in the current
                // process directory.
                if (!string.IsNullOrEmpty(workingdir) && Directory.Exists(workingdir))
                {
                    p.StartInfo.WorkingDirectory = workingdir;
                }
                RunCmd(p, cmd);
                // Standard error is read beside standard output, so a full error pipe cannot stop
                // cmd while output is awaited.
                var errtask = p.StandardError.ReadToEndAsync();
                String line = "";
                // Lines up to and including the one that equals the command text are dropped. If
                // no line matches, the stream runs out and the result stays empty.
                line = p.StandardOutput.ReadLine();
                while (line != null && line != cmd) line = p.StandardOutput.ReadLine();
                string res = string.Empty;
                line = p.StandardOutput.ReadLine();
                // Collects lines until one reads exactly exit or the output ends, joining them
                // with CRLF. For output lines a, b, exit, the result is a\r\nb.
                while (line != null && line != "exit")
                {
                    if (string.IsNullOrEmpty(res))
                    {
                        res = line;
                    }
                    else
                    {
                        res += "\r\n" + line;
                    }
                    line = p.StandardOutput.ReadLine();
                }
                // Any error text is appended under an ERROR: heading.
                string errmsg = errtask.Result.Trim();
                if (!string.IsNullOrEmpty(errmsg))
                {
                    res += "\r\nERROR:\r\n" + errmsg;
                }
                return res;
            }
        }

        /// <summary>
        /// 执行cmd命令
        /// 不显示命令窗口
        /// </summary>
        /// <param name="cmd">要执行的cmd命令字串</param>
        public static void Run(String cmd)
        {
            using (Process p = new Process())
            {
                RunCmd(p, cmd);
            }
        }

        /// <summary>
        /// Standard input is left open after the three lines are written, and cmd ends when it
        /// reads the exit line.
        /// </summary>
        private static void RunCmd(Process p, string cmd)
        {
            //设置要启动的应用程序
            p.StartInfo.FileName = "cmd.exe";
            //是否使用操作系统shell启动
            p.StartInfo.UseShellExecute = false;
            // 接受来自调用程序的输入信息
            p.StartInfo.RedirectStandardInput = true;
            //输出信息
            p.StartInfo.RedirectStandardOutput = true;
            // 输出错误
            p.StartInfo.RedirectStandardError = true;
            //不显示程序窗口
            p.StartInfo.CreateNoWindow = true;
            //启动程序
            p.Start();

            //向cmd窗口发送输入信息
            p.StandardInput.WriteLine("echo off");
            p.StandardInput.WriteLine(cmd);
            p.StandardInput.WriteLine("exit");
        }
    }
}
