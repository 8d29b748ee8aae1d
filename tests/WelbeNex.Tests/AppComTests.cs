using System;
using System.IO;
using System.Linq;
using System.Threading;
using PbHost;
using TelteVel.PBCom;
using Xunit;

namespace WelbeNex.Tests
{
    /// <summary>
    /// Each job of AppCom called as the host calls it (through the example host), against the stand-in.
    /// </summary>
    public class AppComTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance of this class for each test and disposes it afterwards, so
        /// every test and every theory row gets its own s and com.
        /// </summary>
        private readonly StandIn s = new StandIn();
        private readonly AppCom com = new AppCom();
        /// <summary>
        /// Spliced into the first argument of most rows. Where a row passes "t1" as a bare string
        /// instead, the sent column still expects {"token":"t1" in the log, so the bare token must
        /// go out as the token field.
        /// </summary>
        private const string T = "\"token\":\"t1\"";

        public AppComTests()
        {
            // A failed SetUrl fails every test here before any job is called.
            Assert.True(com.SetUrl("http://127.0.0.1:" + s.Port + "/webapi.ashx"));
        }

        public void Dispose() { s.Dispose(); }

        /// <summary>
        /// Columns: job name, its arguments as a JSON array, API name the reply is filed under,
        /// reply JSON, text the log must hold, text the output must hold. Some rows also fix
        /// reshaping: GetUsers sends its argument 7 as "cusid":7, GetTaskCount shows {"cnt":[3,1]}
        /// as {"cnt0":3,"cnt1":1}, and GetCdLogUnreadCnt shows "Cnt":2 as "cnt":2.
        /// </summary>
        [Theory]
        [InlineData("GetToken", "[]", "GetToken", "{\"token\":\"t9\"}", "GetToken {}", "GetToken => \"t9\"")]
        [InlineData("Login", "[{" + T + ",\"usercode\":\"ann\",\"psw\":\"x\"}, \"\"]", "Login", "{\"username\":\"Ann\"}", "\"usercode\":\"ann\",\"psw\":\"x\"", "\"username\":\"Ann\"")]
        [InlineData("ModPsw", "[{" + T + ",\"oldpsw\":\"a\",\"newpsw\":\"b\"}, \"\"]", "ModPsw", "{}", "ModPsw {" + T, "arg_msg = \"\"")]
        [InlineData("GetCusts", "[\"t1\", \"\"]", "GetCusts", "{\"custs\":[{\"cusid\":7}]}", "GetCusts {" + T, "\"cusid\":7")]
        [InlineData("AddCusts", "[\"t1\", [{\"cusname\":\"Beta\"}], \"\"]", "AddCusts", "{}", "\"cusname\":\"Beta\"", "AddCusts => true")]
        [InlineData("ModCusts", "[{" + T + ",\"custs\":[{\"cusid\":7,\"precode\":\"A\"}]}, \"\"]", "ModCusts", "{}", "\"precode\":\"A\"", "arg_msg = \"\"")]
        [InlineData("DelCust", "[{" + T + ",\"cusid\":8}, \"\"]", "DelCust", "{}", "\"cusid\":8", "arg_msg = \"\"")]
        [InlineData("GetUsers", "[\"t1\", 7, \"\"]", "GetUsers", "{\"users\":[{\"usercode\":\"u1\"}]}", "\"cusid\":7", "\"usercode\":\"u1\"")]
        [InlineData("SaveUser", "[{" + T + ",\"usercode\":\"u2\"}, \"\"]", "SaveUser", "{\"userid\":9}", "\"usercode\":\"u2\"", "SaveUser => 9")]
        [InlineData("ResetPsw", "[{" + T + ",\"userid\":9}, \"\"]", "ResetPsw", "{}", "ResetPsw {" + T, "arg_msg = \"\"")]
        [InlineData("GetTasks", "[{" + T + "}, \"\"]", "GetTasks", "{\"tasks\":[{\"tid\":\"T-11\"}]}", "GetTasks {" + T, "\"tid\":\"T-11\"")]
        [InlineData("GetTaskCount", "[\"t1\", \"\"]", "GetTaskCount", "{\"cnt\":[3,1]}", "GetTaskCount {" + T, "{\"cnt0\":3,\"cnt1\":1}")]
        [InlineData("GetNewTid", "[\"t1\", \"\"]", "GetNewTid", "{\"tid\":\"T-12\"}", "GetNewTid {" + T, "GetNewTid => \"T-12\"")]
        [InlineData("GetTaskDetail", "[{" + T + ",\"taskid\":11}, \"\"]", "GetTaskDetail", "{\"task\":{\"tid\":\"T-11\"},\"orders\":[{\"orderid\":4}]}", "\"taskid\":11", "\"orderid\":4")]
        [InlineData("SaveTask", "[{" + T + ",\"taskid\":11,\"cus_rep\":\"Bob\"}, \"\"]", "SaveTask", "{}", "\"cus_rep\":\"Bob\"", "arg_msg = \"\"")]
        [InlineData("DelTask", "[{" + T + ",\"taskids\":[{\"taskid\":11}]}, \"\"]", "DelTask", "{}", "11", "arg_msg = \"\"")]
        [InlineData("ChkBuyerName", "[{" + T + ",\"buyerName\":\"Bob\"}, \"\"]", "ChkBuyerName", "{\"cnt\":2}", "\"buyerName\":\"Bob\"", "\"cnt\":2")]
        [InlineData("EditErpuser", "[{" + T + ",\"taskid\":11,\"erpuser\":\"e1\"}, \"\"]", "EditErpuser", "{}", "\"erpuser\":\"e1\"", "arg_msg = \"\"")]
        [InlineData("GetTaskFJs", "[{" + T + ",\"taskid\":11}, \"\"]", "GetTaskFJs", "{\"fjs\":[{\"fjname\":\"a.dwg\"}]}", "\"taskid\":11", "\"fjname\":\"a.dwg\"")]
        [InlineData("GetTaskFJBacks", "[{" + T + ",\"taskid\":11}, \"\"]", "GetTaskFJBacks", "{\"fjbacks\":[{\"fjname\":\"b.pdf\"}]}", "\"taskid\":11", "\"fjname\":\"b.pdf\"")]
        [InlineData("TaskTH", "[{" + T + ",\"taskid\":11,\"replydscrp\":\"size\"}, \"\"]", "TaskTH", "{}", "\"replydscrp\":\"size\"", "arg_msg = \"\"")]
        [InlineData("TaskAudit", "[{" + T + ",\"taskid\":11}, \"\"]", "TaskAudit", "{}", "TaskAudit {" + T, "arg_msg = \"\"")]
        [InlineData("TaskConfirm", "[{" + T + ",\"taskid\":11}, \"\"]", "TaskConfirm", "{}", "TaskConfirm {" + T, "arg_msg = \"\"")]
        [InlineData("TaskMxConfirm", "[{" + T + ",\"taskid\":11}, \"\"]", "TaskMxConfirm", "{}", "TaskMxConfirm {" + T, "arg_msg = \"\"")]
        [InlineData("TaskPayConfirm", "[{" + T + ",\"taskid\":11}, \"\"]", "TaskPayConfirm", "{\"days\":5}", "TaskPayConfirm {" + T, "\"days\":5")]
        [InlineData("RqdateConfirm", "[{" + T + ",\"taskid\":11}, \"\"]", "RqdateConfirm", "{}", "RqdateConfirm {" + T, "arg_msg = \"\"")]
        [InlineData("TaskQuoteConfirm", "[{" + T + ",\"taskid\":11}, \"\"]", "TaskQuoteConfirm", "{}", "TaskQuoteConfirm {" + T, "arg_msg = \"\"")]
        [InlineData("TaskReturn", "[{" + T + ",\"taskid\":11}, \"\"]", "TaskReturn", "{}", "TaskReturn {" + T, "arg_msg = \"\"")]
        [InlineData("FinishTask", "[{" + T + ",\"taskid\":11}, \"\"]", "FinishTask", "{}", "FinishTask {" + T, "arg_msg = \"\"")]
        [InlineData("EditCdSaletaskReplyrqdate", "[{" + T + ",\"taskid\":11,\"replyrqdate\":\"2026-12-24\"}, \"\"]", "EditCdSaletaskReplyrqdate", "{}", "2026-12-24", "arg_msg = \"\"")]
        [InlineData("RequestStopTask", "[{" + T + ",\"taskid\":11}, \"\"]", "RequestStopTask", "{}", "RequestStopTask {" + T, "arg_msg = \"\"")]
        [InlineData("StopTaskConfirm", "[{" + T + ",\"taskid\":11}, \"\"]", "StopTaskConfirm", "{}", "StopTaskConfirm {" + T, "arg_msg = \"\"")]
        [InlineData("StopTaskCancel", "[{" + T + ",\"taskid\":11}, \"\"]", "StopTaskCancel", "{}", "StopTaskCancel {" + T, "arg_msg = \"\"")]
        [InlineData("UpdateTaskcode", "[{" + T + ",\"taskid\":11,\"taskcode\":\"SO-1\"}, \"\"]", "UpdateTaskcode", "{}", "\"taskcode\":\"SO-1\"", "arg_msg = \"\"")]
        [InlineData("ClrTaskcode", "[{" + T + ",\"taskid\":11}, \"\"]", "ClrTaskcode", "{}", "ClrTaskcode {" + T, "arg_msg = \"\"")]
        [InlineData("UpdateTaskrelcodeByTaskcode", "[{" + T + ",\"Tasks\":[{\"taskcode\":\"SO-1\"}]}, \"\"]", "UpdateTaskrelcodeByTaskcode", "{}", "SO-1", "arg_msg = \"\"")]
        [InlineData("SetTaskMxInfo", "[{" + T + ",\"taskid\":11,\"orders\":[{\"ordercode\":\"O1\"}],\"wkps\":[],\"barcodes\":[{\"barcode\":\"B1\"}]}, \"\"]", "SetTaskMxInfo", "{}", "\"barcode\":\"B1\"", "arg_msg = \"\"")]
        [InlineData("UploadTaskCube", "[{" + T + ",\"taskid\":11,\"cubes\":[{\"mtrlcode_pro\":\"P1\"}]}, \"\"]", "UploadTaskCube", "{}", "\"mtrlcode_pro\":\"P1\"", "arg_msg = \"\"")]
        [InlineData("SetInware", "[{" + T + ",\"tid\":\"T-11\",\"opdate\":\"2026-12-14T10:00:00\"}, \"\"]", "SetInware", "{}", "\"tid\":\"T-11\"", "arg_msg = \"\"")]
        [InlineData("SetOutware", "[{" + T + ",\"taskid\":11,\"outwarecode\":\"OW-1\",\"auditingdate\":\"2026-12-14\"}, \"\"]", "SetOutware", "{}", "\"outwarecode\":\"OW-1\"", "arg_msg = \"\"")]
        [InlineData("GetMtrltypes", "[\"t1\", \"\"]", "GetMtrltypes", "{\"mtrltypes\":[{\"typename\":\"Door\"}]}", "GetMtrltypes {" + T, "\"typename\":\"Door\"")]
        [InlineData("ResetMtrltypes", "[{" + T + ",\"mtrltypes\":[{\"typename\":\"Door\"}]}, \"\"]", "ResetMtrltypes", "{}", "ResetMtrltypes {" + T, "arg_msg = \"\"")]
        [InlineData("AddTaskLog", "[{" + T + ",\"taskid\":11,\"logmsg\":\"called\"}, \"\"]", "AddTaskLog", "{}", "\"logmsg\":\"called\"", "arg_msg = \"\"")]
        [InlineData("GetTaskLog", "[{" + T + ",\"taskid\":11}, \"\"]", "GetTaskLog", "{\"oplog\":\"done\"}", "GetTaskLog {" + T, "GetTaskLog => \"done\"")]
        [InlineData("GetCdLog", "[{" + T + "}, \"\"]", "GetCdLog", "{\"List\":[{\"logid\":4}]}", "GetCdLog {" + T, "\"logid\":4")]
        [InlineData("GetCdLogUnreadCnt", "[{" + T + "}, \"\"]", "GetCdLogUnreadCnt", "{\"Cnt\":2}", "GetCdLogUnreadCnt {" + T, "{\"cnt\":2}")]
        [InlineData("ReadCdLog", "[{" + T + ",\"logids\":[4,5]}, \"\"]", "ReadCdLog", "{}", "[4,5]", "arg_msg = \"\"")]
        [InlineData("GetErpuserDayReport", "[{" + T + ",\"outmxDateA\":\"2026-12-01\",\"outmxDateZ\":\"2026-12-14\"}, \"\"]", "GetErpuserDayReport", "{\"tasks\":[{\"tid\":\"T-1\"}]}", "2026-12-01", "\"tid\":\"T-1\"")]
        [InlineData("GetCdSaletaskDayReport", "[{" + T + ",\"taskdateA\":\"2026-12-01\",\"taskdateZ\":\"2026-12-14\"}, \"\"]", "GetCdSaletaskDayReport", "{\"tasks\":[{\"tid\":\"T-2\"}]}", "2026-12-14", "\"tid\":\"T-2\"")]
        [InlineData("GetCdSaletaskOvertime7Report", "[{" + T + "}, \"\"]", "GetCdSaletaskOvertime7Report", "{\"tasks\":[{\"tid\":\"T-3\"}]}", "GetCdSaletaskOvertime7Report {" + T, "\"tid\":\"T-3\"")]
        [InlineData("GetCdSaletaskCusReturnReport", "[{" + T + ",\"replydateA\":\"2026-12-01\",\"replydateZ\":\"2026-12-14\"}, \"\"]", "GetCdSaletaskCusReturnReport", "{\"tasks\":[{\"tid\":\"T-4\"}]}", "2026-12-01", "\"tid\":\"T-4\"")]
        public void Job_reaches_the_server_and_brings_back_its_answer(string method, string args, string api, string reply, string sent, string shown)
        {
            s.Reply(api, reply);

            string output = Program.Call(com, method, args);

            // Every job must log its API name followed by a JSON object, even with no arguments:
            // GetToken with [] logs "GetToken {}".
            Assert.Contains(api + " {", s.Log);
            Assert.Contains(sent, s.Log);
            Assert.Contains(shown, output);
        }

        [Fact]
        public void Server_ErrMsg_and_checked_values_reach_arg_msg()
        {
            // The server's ErrMsg must be copied into arg_msg.
            s.Reply("DelTask", "{\"ErrMsg\":\"task is locked\"}");
            Assert.Contains("arg_msg = \"task is locked\"", Program.Call(com, "DelTask", "[{" + T + ",\"taskids\":[{\"taskid\":11}]}, \"\"]"));
            // Without taskids, arg_msg holds exactly this fixed text, not the "task is locked"
            // still set for DelTask.
            Assert.Contains("arg_msg = \"请提示taskids参数\"", Program.Call(com, "DelTask", "[{" + T + "}, \"\"]"));
            // A missing attachment gives the fixed text followed by the path as given.
            Assert.Contains("arg_msg = \"文件不存在/no/such.file\"", Program.Call(com, "AddTask", "[{" + T + "}, [{\"path\":\"/no/such.file\"}], \"\"]"));
        }

        [Fact]
        public void AddTask_sends_each_attachment_as_a_file()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "plan drawing");

            string output = Program.Call(com, "AddTask", "[{" + T + ",\"tid\":\"T-12\"}, [{\"printid\":1,\"path\":\"" + path + "\"}], \"\"]");

            Assert.Contains("arg_msg = \"\"", output);
            // The JSON names the attachment by its file name and puts a token in fjdata. \1
            // requires an attached file under that same token, 12 bytes long ("plan drawing" is 12
            // ASCII characters) and with that MD5. \s+ crosses the line break before the indented
            // file line.
            Assert.Matches("\"fjname\":\"" + Path.GetFileName(path) + "\",\"fjdata\":\"(\\w+)\".*\\s+file \\1 12 " + StandIn.Md5(System.Text.Encoding.ASCII.GetBytes("plan drawing")), s.Log);
            File.Delete(path);
        }

        [Fact]
        public void Attachment_downloads_write_the_received_bytes_to_the_file()
        {
            // The reply's "data" names the attached file whose bytes the job must write: 1,2,3 for
            // task attachments, 4,5 for back attachments.
            s.Reply("GetFjData", "{\"data\":\"fj.bin\"}", Tuple.Create("fj.bin", new byte[] { 1, 2, 3 }));
            s.Reply("GetFjBackData", "{\"data\":\"b.bin\"}", Tuple.Create("b.bin", new byte[] { 4, 5 }));
            string dir = Path.Combine(s.Replies, "out");
            Directory.CreateDirectory(dir);

            // The two plain jobs are expected to have written their file when Call returns. The
            // six Async jobs may still be running, hence the wait below.
            Program.Call(com, "GetFjData", "[{" + T + ",\"taskid\":11,\"printid\":1,\"filename\":\"" + dir + "/a.bin\"}, \"\"]");
            Program.Call(com, "GetFjBackData", "[{" + T + ",\"taskid\":11,\"printid\":1,\"filename\":\"" + dir + "/b.bin\"}, \"\"]");
            Program.Call(com, "GetFjDataAsync", "[{" + T + ",\"taskid\":11,\"printid\":1,\"filename\":\"" + dir + "/c.bin\"}, \"\"]");
            Program.Call(com, "GetFjBackDataAsync", "[{" + T + ",\"taskid\":11,\"printid\":1,\"filename\":\"" + dir + "/d.bin\"}, \"\"]");
            Program.Call(com, "OpenFjDataAsync", "[{" + T + ",\"taskid\":11,\"printid\":1,\"filename\":\"" + dir + "/e.bin\"}, \"\"]");
            Program.Call(com, "EditFjDataAsync", "[{" + T + ",\"taskid\":11,\"printid\":1,\"filename\":\"" + dir + "/f.bin\"}, \"\"]");
            Program.Call(com, "OpenFjBackDataAsync", "[{" + T + ",\"taskid\":11,\"printid\":1,\"filename\":\"" + dir + "/g.bin\"}, \"\"]");
            Program.Call(com, "EditFjBackDataAsync", "[{" + T + ",\"taskid\":11,\"printid\":1,\"filename\":\"" + dir + "/h.bin\"}, \"\"]");

            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(dir + "/a.bin"));
            Assert.Equal(new byte[] { 4, 5 }, File.ReadAllBytes(dir + "/b.bin"));
            // Waits up to 100 × 100 ms = 10 s for all eight files to appear. A timeout fails
            // nothing by itself; the reads below fail instead.
            for (int i = 0; i < 100 && Directory.GetFiles(dir).Length < 8; i++) Thread.Sleep(100);
            // A file can be listed before all its bytes are written, so this gives the last writes
            // time to finish.
            Thread.Sleep(200);
            // Open and Edit variants must fetch the same bytes as the Get variant of the same
            // kind.
            foreach (string f in new[] { "c", "e", "f" }) Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(dir + "/" + f + ".bin"));
            foreach (string f in new[] { "d", "g", "h" }) Assert.Equal(new byte[] { 4, 5 }, File.ReadAllBytes(dir + "/" + f + ".bin"));
        }

        [Fact]
        public void Upload_jobs_send_the_file_bytes()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "answer");
            // "answer" is 6 ASCII bytes, the 6 the pattern below looks for.
            string md5 = StandIn.Md5(System.Text.Encoding.ASCII.GetBytes("answer"));
            string bj = "[{" + T + ",\"taskid\":11,\"price_emp\":\"ann\",\"replyrqdate\":\"2026-12-24\",\"replydscrp\":\"ok\",\"fjs\":[{\"printid\":1,\"price_jm\":12.5}],\"fjbacks\":[{\"filepath\":\"" + path + "\",\"fjname\":\"a.txt\",\"printid\":1}],\"tid\":\"T-11\"}, \"\"]";

            Assert.Contains("arg_msg = \"\"", Program.Call(com, "SaveFJ", "[{" + T + ",\"taskid\":11,\"printid\":1,\"filename\":\"" + path + "\"}, \"\"]"));
            Assert.Contains("arg_msg = \"\"", Program.Call(com, "SaveFJBack", "[{" + T + ",\"taskid\":11,\"printid\":1,\"filename\":\"" + path + "\"}, \"\"]"));
            Assert.Contains("arg_msg = \"\"", Program.Call(com, "TaskBJ", bj));
            Assert.Contains("arg_msg = \"\"", Program.Call(com, "TaskBJAsync", bj));
            Assert.Contains("arg_msg = \"\"", Program.Call(com, "AddTaskAsync", "[{" + T + ",\"tid\":\"T-13\"}, [{\"printid\":1,\"path\":\"" + path + "\"}], \"\"]"));

            for (int i = 0; i < 100 && !(s.Log.Contains("TaskBJ {") && s.Log.Contains("AddTask {")); i++) Thread.Sleep(100);
            // Each of the two async jobs, TaskBJAsync and AddTaskAsync, is expected to show one
            // box.
            ClickOkOnMessageBoxes(2);
            foreach (string api in new[] { "SaveFJ", "SaveFJBack", "TaskBJ", "AddTask" })
            {
                // (?m) with ^ ties the API name to the start of a log entry. Each of the four must
                // carry at least one 6-byte file with the MD5 of "answer".
                Assert.Matches("(?m)^" + api + " \\{.*\\s+file \\w+ 6 " + md5, s.Log);
            }
            // One from the plain TaskBJ and one from TaskBJAsync.
            Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(s.Log, "(?m)^TaskBJ \\{").Count);
        }

        /// <summary>
        /// Does what the person at the host does: closes the message boxes the async jobs show.
        /// </summary>
        private static void ClickOkOnMessageBoxes(int count)
        {
            // A form stays in OpenForms until it has closed, so the set keeps one box from being
            // counted or closed twice.
            var closed = new System.Collections.Generic.HashSet<System.Windows.Forms.Form>();
            // Gives up after 100 × 100 ms = 10 s without failing if fewer boxes appear.
            for (int i = 0; i < 100 && closed.Count < count; i++)
            {
                Thread.Sleep(100);
                // Snapshot, since closing a form changes OpenForms during the loop.
                foreach (System.Windows.Forms.Form f in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().ToArray())
                {
                    if (!f.GetType().Name.Contains("MessageBox") || !closed.Add(f)) continue;
                    // Close has to run on the thread that made the box, so it goes through Invoke.
                    f.Invoke((Action)f.Close);
                }
            }
        }

        [Fact]
        public void AutoUpdate_replaces_only_the_files_whose_md5_differs()
        {
            // Unique names, since BinPath is a shared folder that holds other files and outlives
            // the test.
            string same = "upd-same-" + Guid.NewGuid().ToString("N"), changed = "upd-changed-" + Guid.NewGuid().ToString("N");
            File.WriteAllText(Path.Combine(com.BinPath, same), "same");
            File.WriteAllText(Path.Combine(com.BinPath, changed), "old");
            var md5 = new TelteVel.Tools.Encry.MD5();
            // The real MD5 for same and "x" for changed, so only changed differs from what the
            // server lists.
            s.Reply("GetExeMd5s", "{\"FileNames\":[\"" + same + "\",\"" + changed + "\"],\"FileMD5s\":[\"" + md5.GetMD5(Path.Combine(com.BinPath, same)) + "\",\"x\"]}");
            s.Reply("GetExeFiles", "{\"fileDatas\":[\"new.bin\"]}", Tuple.Create("new.bin", System.Text.Encoding.ASCII.GetBytes("new")));
            try
            {
                string output = Program.Call(com, "AutoUpdate", "[\"\"]");

                Assert.Contains("AutoUpdate => true", output);
                // Only the file whose MD5 differs may be asked for.
                Assert.Contains("GetExeFiles {\"fileNames\":[\"" + changed + "\"]}", s.Log);
                Assert.Equal("new", File.ReadAllText(Path.Combine(com.BinPath, changed)));
                // The replaced file's old content is kept under its name plus ".old".
                Assert.Equal("old", File.ReadAllText(Path.Combine(com.BinPath, changed + ".old")));
                Assert.Equal("same", File.ReadAllText(Path.Combine(com.BinPath, same)));
            }
            finally
            {
                // Removes the files even when an assertion failed, since nothing else clears them
                // from BinPath.
                foreach (string f in new[] { same, changed, changed + ".old" }) File.Delete(Path.Combine(com.BinPath, f));
            }
        }
    }
}
