using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using PbHost;
using ServerStandIn;
using Xunit;

namespace WelbeNex.Tests
{
    /// <summary>
    /// FXAppCom as its host calls it. The per-job cases are the FXAppCom lines of the example's
    /// sample script, answered from the sample's replies folder.
    /// </summary>
    public class FxAppComTests : IDisposable
    {
        public static readonly string Sample = FindSample();
        private static readonly object Serial = new object();
        private readonly StringWriter log = new StringWriter();
        private readonly StandInServer server;
        private readonly FXAppCom com = new FXAppCom();

        public FxAppComTests()
        {
            Monitor.Enter(Serial);
            server = new StandInServer(0, Path.Combine(Sample, "replies"), 0, log);
            string msg = null;
            com.Init("127.0.0.1", server.Port, ref msg);
        }

        public void Dispose()
        {
            com.Dispose();
            server.Dispose();
            Monitor.Exit(Serial);
        }

        private static string FindSample()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "examples", "PbHost", "sample"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return Path.Combine(dir, "examples", "PbHost", "sample");
        }

        /// <summary>
        /// Jobs that report a known failure here: no SQL Server, no program folder, a reply that
        /// sets ErrMsg, or a value the code checks.
        /// </summary>
        private static readonly Dictionary<string, string> Expected = new Dictionary<string, string>
        {
            { "UpdateFileFj", "arg_msg = \"dll未设置附件数据库连接\"" },
            { "PushFilesAsync", "arg_msg = \"dll未设置附件数据库连接\"" },
            { "GetLjmailBox", "arg_msg = \"token expired\"" },
            { "SaveFileFromFxFileMap", "{\"ErrMsg\":\"md5参数有误\"}" },
        };

        private static readonly string[] LocalOnly = { "SaveFileFromFxFileMap", "DelDir", "UpdateFileFj", "PushFilesAsync" };

        public static IEnumerable<object[]> Jobs()
        {
            string[] lines = File.ReadAllLines(Path.Combine(Sample, "script.txt"));
            int start = Array.FindIndex(lines, l => l.StartsWith("AutoUpdate [\"/tmp/pbhost-fx\"]")) + 1;
            return lines.Skip(start).TakeWhile(l => !l.StartsWith("new ")).Where(l => l.Length > 0 && !l.StartsWith("#") && !l.StartsWith("sleep") && !l.StartsWith("new "))
                .Select(l => new object[] { l.Substring(0, l.IndexOf(' ')), l.Substring(l.IndexOf(' ') + 1).Replace("../../../sample/", Sample + "/") });
        }

        [Theory]
        [MemberData(nameof(Jobs))]
        public void Job_runs_against_the_server(string method, string args)
        {
            if (method == "DelDir") Directory.CreateDirectory("/tmp/pbhost-fxfiles/sub");

            string output = Program.Call(com, method, args);

            string expected;
            if (Expected.TryGetValue(method, out expected)) Assert.Contains(expected, output);
            else Assert.DoesNotMatch("arg_msg = \"[^\"]|\"ErrMsg\":\"[^\"]", output);
            for (int i = 0; i < 50 && !LocalOnly.Contains(method) && log.ToString().Length == 0; i++) Thread.Sleep(50);
            if (!LocalOnly.Contains(method)) Assert.Matches("(?m)^\\w+ \\{", log.ToString());
            if (method == "DelDir") Assert.False(Directory.Exists("/tmp/pbhost-fxfiles"));
        }

        [Fact]
        public void DoExecute_refuses_an_empty_api_name_and_passes_any_other()
        {
            Assert.Contains("\"ErrMsg\":\"apiname不能为空\"", Program.Call(com, "DoExecute", "[\"\", {}]"));
            Assert.Contains("\"typeid\":1", Program.Call(com, "DoExecute", "[\"GetMsgTypes\", {\"token\":\"t1\"}]"));
            Assert.Contains("GetMsgTypes {\"token\":\"t1\"}", log.ToString());
        }

        [Fact]
        public void Mail_box_errors_from_the_server_reach_arg_msg()
        {
            Assert.Contains("arg_msg = \"token expired\"", Program.Call(com, "GetLjmailBox", "[\"t1\", \"\"]"));
        }

        [Fact]
        public void Database_jobs_report_which_connection_failed()
        {
            Assert.Contains("arg_msg = \"设置附件数据库连接失败:", Program.Call(com, "InitFjDbConn", "[\"127.0.0.1,1\", \"fj\", \"sa\", \"pw\", \"\"]"));
            Assert.Contains("arg_msg = \"设置主数据库连接失败:", Program.Call(com, "InitMainDbConn", "[\"127.0.0.1,1\", \"erp\", \"sa\", \"pw\", \"\"]"));
            Assert.Contains("arg_msg = \"dll未设置附件数据库连接\"", Program.Call(com, "UpdateFileFj", "[{\"token\":\"t1\"}, \"\"]"));
        }

        [Fact]
        public void Partner_contacts_load_again_on_each_async_call()
        {
            string msg = string.Empty;
            com.GetPartnerContactsAsync("t1", ref msg);
            var first = com.CreatePbDictionary();
            com.GetPartnerContacts(first, ref msg);
            Assert.Equal(string.Empty, msg);
            Assert.Equal(1, first.GetArrOfPBDictionary("Companies").Count);

            com.GetPartnerContactsAsync("t1", ref msg);
            var second = com.CreatePbDictionary();
            com.GetPartnerContacts(second, ref msg);

            Assert.Equal(string.Empty, msg);
            Assert.Equal(1, second.GetArrOfPBDictionary("Users").Count);
            Assert.Equal(2, log.ToString().Split('\n').Count(l => l.StartsWith("GetPartnerCompanys ")));
        }

        [Fact]
        public void AutoUpdateAsync_reports_running_then_the_result()
        {
            string dir = Path.Combine(Path.GetTempPath(), "fxapp-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "app_fx.exe"), "old");
            string msg = string.Empty;
            try
            {
                Assert.Equal(0, com.AutoUpdateAsync(dir, ref msg));
                int state = 0;
                for (int i = 0; i < 100 && state == 0; i++)
                {
                    Thread.Sleep(50);
                    state = com.AutoUpdateAsync(dir, ref msg);
                }
                Assert.Equal(1, state);
                Assert.Equal("app_fx build 2", File.ReadAllText(Path.Combine(dir, "app_fx.exe")));
                Assert.Equal("old", File.ReadAllText(Path.Combine(dir, "app_fx.exe.old")));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void Picture_download_is_polled_until_done_and_fills_the_cache()
        {
            string dir = Path.Combine(Path.GetTempPath(), "fxpic-" + Guid.NewGuid().ToString("N"));
            string msg = string.Empty;
            Program.Call(com, "DownloadPicFilesAsync", "[{\"token\":\"t1\",\"exePath\":\"" + dir + "\"}, \"\"]");
            int state = com.DownloadPicFilesTimer(ref msg);
            for (int i = 0; i < 100 && state == 0; i++)
            {
                Thread.Sleep(50);
                state = com.DownloadPicFilesTimer(ref msg);
            }

            Assert.Equal(1, state);
            Assert.Equal(string.Empty, msg);
            Assert.Equal("BM picture 2", File.ReadAllText(Path.Combine(dir, "cache", "mtrlpic", "M-002.bmp")));
            Assert.Contains("FxMtrlPictureContent {\"token\":\"t1\",\"viewCnt\":10,\"curNum\":0}", log.ToString());
            Directory.Delete(dir, true);
        }

        [Fact]
        public void PostFile_sends_the_file_bytes()
        {
            byte[] data = File.ReadAllBytes(Path.Combine(Sample, "files", "plan.txt"));

            string output = Program.Call(com, "PostFile", "[{\"token\":\"t1\",\"filePath\":\"" + Sample + "/files/plan.txt\"}]");

            Assert.Contains("\"md5\":\"md5-r\"", output);
            Assert.Matches("PostFile \\{\"token\":\"t1\",\"filedata\":\"(\\w+)\",\"fileType\":\".txt\"\\}\\s+file \\1 12 " + StandIn.Md5(data), log.ToString());
        }

        [Fact]
        public void File_dialogs_give_nothing_back_when_the_person_cancels()
        {
            // A window of an earlier job, painting on its own thread beside a dialog, crashes Mono.
            var shown = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.Visible).ToArray();
            foreach (var f in shown) f.Invoke((Action)f.Close);
            for (int i = 0; i < 100 && shown.Any(f => f.Visible); i++) Thread.Sleep(50);
            var closer = new Thread(() =>
            {
                for (int closed = 0, i = 0; i < 200 && closed < 2; i++)
                {
                    Thread.Sleep(100);
                    foreach (var f in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().ToArray())
                    {
                        if (f.Visible && f.GetType().Name == "DialogForm") { f.Invoke((Action)f.Close); closed++; }
                    }
                }
            });
            closer.Start();

            Assert.Contains("OpenFiles => {\"cnt\":0}", Program.Call(com, "OpenFiles", "[{\"filter\":\"Text|*.txt\",\"ifMulti\":1}]"));
            Assert.Contains("SaveFileFromFxFileMap => {}", Program.Call(com, "SaveFileFromFxFileMap", "[{\"token\":\"t1\",\"filemd5\":\"abc\",\"fileName\":\"a.txt\"}]"));
            closer.Join();
        }

        [Fact]
        public void Sample_script_runs_end_to_end_through_the_host()
        {
            string hostDir = Path.Combine(Sample, "..", "bin", "Debug", "net48");
            string script = File.ReadAllText(Path.Combine(Sample, "script.txt")).Replace("{PORT}", server.Port.ToString()).Replace("{HTTP_PORT}", "1");
            var psi = new ProcessStartInfo("mono", "PbHost.exe -")
            {
                WorkingDirectory = hostDir, UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true
            };
            using (Process p = Process.Start(psi))
            {
                p.StandardInput.Write(script);
                p.StandardInput.Close();
                // The end of its output is the end of the host and of the print program it started;
                // Mono's WaitForExit at times misses a child's exit and waits forever.
                string output = p.StandardOutput.ReadToEnd();

                Assert.Contains("window MAIN AsyncForPZsum 0 {\"colors\":[{", output);
                Assert.Contains("window FX AsyncForPZsum 1 {", output);
                Assert.Contains("window Order AsyncForPZ {\"colors\"", output);
                Assert.Contains("GetpzByComid => {\"colors\":[{", output);
                Assert.Contains("DownloadPicFilesTimer => 1", output);
                Assert.EndsWith("order T-12\n2 pages printed\n", File.ReadAllText(Path.Combine(hostDir, "printed.txt")).Replace("\r", ""));
                Assert.Equal(new[] { "MtrlPtToSaletask", "SetDefaultPrinter", "Print", "GetHtml", "ShowPrintPreviewDialog" },
                    output.Split('\n').Where(l => l.Contains(" !! ")).Select(l => l.Substring(0, l.IndexOf(' '))).ToArray());
            }
        }
    }
}
