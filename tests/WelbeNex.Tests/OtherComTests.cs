using System;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using PbHost;
using Xunit;

namespace WelbeNex.Tests
{
    /// <summary>
    /// RegAppCom, DingTalkCom and the file-task window, called as the host calls them.
    /// </summary>
    public class OtherComTests
    {
        private const string T = "\"token\":\"adm-1\"";

        /// <summary>
        /// Cases include AccountType 1 becoming mainaccount, the connection string split into
        /// fields, and "userid" being sent on as "userids".
        /// </summary>
        [Theory]
        [InlineData("AD_AdminLogin", "[{\"userid\":\"admin\",\"password\":\"pw\"}, \"\"]", "AD_AdminLogin", "{\"token\":\"adm-1\"}", "\"userid\":\"admin\"", "\"token\":\"adm-1\"")]
        [InlineData("AD_GetAllAccount", "[{" + T + "}, \"\"]", "AD_GetAllAccount", "{\"accounts\":[{\"AccountName\":\"m\",\"AccountType\":1},{\"AccountName\":\"p\",\"AccountType\":3}]}", "AD_GetAllAccount {" + T, "\"mainaccount\":\"m\",\"otherAccounts\":[\"p\"],\"secAccounts\":[\"p\"]")]
        [InlineData("AD_GetAccountInfo", "[{" + T + ",\"AccountName\":\"m\"}, \"\"]", "AD_GetAccountInfo", "{\"accountInfo\":{\"ConStr\":\"Data Source=db1;Initial Catalog=erp;User ID=sa;Password=pw1\"}}", "\"AccountName\":\"m\"", "\"servername\":\"db1\",\"database\":\"erp\",\"uid\":\"sa\",\"pwd\":\"pw1\"")]
        [InlineData("AD_GetClientList", "[{" + T + ",\"mode\":1}, \"\"]", "AD_GetClientList", "{\"clients\":[{\"userid\":\"u1\"}]}", "\"mode\":1", "\"clients\":[{\"token\":null,\"dbspid\":null,\"userid\":\"u1\"")]
        [InlineData("AD_KillClients", "[{" + T + ",\"killclients\":[{\"userid\":\"u1\",\"serverType\":1}]}, \"\"]", "AD_KillClients", "{}", "\"serverType\":1", "arg_msg = \"\"")]
        [InlineData("AD_GetUserList", "[{" + T + "}, \"\"]", "AD_GetUserList", "{\"users\":[{\"userid\":\"u1\"}]}", "AD_GetUserList {" + T, "\"users\":[{\"userid\":\"u1\"")]
        [InlineData("AD_DeleteUsers", "[{" + T + ",\"userid\":[\"u2\"]}, \"\"]", "AD_DeleteUsers", "{}", "\"userids\":[\"u2\"]", "arg_msg = \"\"")]
        [InlineData("AD_EditUsers", "[{" + T + ",\"users\":[{\"userid\":\"u1\",\"pwd\":\"p\",\"username\":\"A\",\"ip\":\"\",\"modType\":2}]}, \"\"]", "AD_EditUsers", "{}", "\"modType\":2", "arg_msg = \"\"")]
        [InlineData("AD_SwitchAccount", "[{" + T + ",\"mode\":1}, \"\"]", "AD_SwitchAccount", "{}", "AD_SwitchAccount {" + T + ",\"mode\":1}", "arg_msg = \"\"")]
        public void RegAppCom_job_reaches_the_server_and_brings_back_its_answer(string method, string args, string api, string reply, string sent, string shown)
        {
            using (var s = new StandIn())
            {
                var com = new RegAppCom();
                string msg = null;
                com.Init("127.0.0.1", s.Port, ref msg);
                s.Reply(api, reply);

                // The second JSON element is the ref message. An empty arg_msg in the output means
                // the call succeeded.
                string output = Program.Call(com, method, args);

                Assert.Contains(sent, s.Log);
                Assert.Contains(shown, output);
            }
        }

        [Fact]
        public void RegAppCom_AD_LoginAccount_is_not_implemented()
        {
            Assert.Contains("NotImplementedException", Program.Call(new RegAppCom(), "AD_LoginAccount", "[{}, \"\"]"));
        }

        [Fact]
        public void DingTalkCom_calls_the_platform_urls_and_reads_their_json()
        {
            // Binding port 0 picks a free port. The listener is stopped so StandIn can take that
            // port for HTTP.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int http = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            using (var s = new StandIn(http))
            {
                string url = "http://127.0.0.1:" + http;
                s.Reply("gettoken", "{\"access_token\":\"dt\"}");
                s.Reply("create", "{\"errmsg\":\"created\"}");
                s.Reply("delete", "{\"errmsg\":\"deleted\"}");
                s.Reply("list", "{\"recordresult\":[{\"userId\":\"z\"}]}");
                var com = new DingTalkCom();

                Assert.Contains("\"access_token\":\"dt\"", Program.Call(com, "getAccess_Token", "[\"" + url + "/gettoken\", \"c1\", \"s1\"]"));
                Assert.Contains("\"errmsg\":\"created\"", Program.Call(com, "AddUser", "[\"" + url + "/user/create?access_token=dt\", {\"userid\":\"z\"}]"));
                Assert.Contains("\"errmsg\":\"deleted\"", Program.Call(com, "DelUser", "[\"" + url + "/user/delete?access_token=dt\", \"z\"]"));
                Assert.Contains("\"userId\":\"z\"", Program.Call(com, "GetAttendance", "[\"" + url + "/attendance/list?access_token=dt\", {\"offset\":0}]"));
                Assert.Contains("HTTP GET /gettoken?corpid=c1&corpsecret=s1", s.Log);
                Assert.Contains("HTTP POST /user/create?access_token=dt {\"userid\":\"z\"}", s.Log);
                Assert.Contains("HTTP GET /user/delete?access_token=dt&userid=z", s.Log);
                Assert.Contains("HTTP POST /attendance/list?access_token=dt {\"offset\":0}", s.Log);
                // Nothing listens on port 1, so the request fails and the failure still comes back
                // as JSON with errmsg.
                Assert.Contains("errmsg", Program.Call(com, "AddUser", "[\"http://127.0.0.1:1/user/create\", {}]"));
            }
        }

        [Fact]
        public void DingTalkCom_converts_times_and_reports_a_failed_database_connection()
        {
            var com = new DingTalkCom();
            // 86400000 ms is one day, so the result must be one day after the base time for 0. The
            // next line converts it back.
            Assert.Equal(DingTalkCom.ConvertIntDateTime(0).AddMilliseconds(86400000), com.Pb_ConvertIntDateTime(86400000));
            Assert.Equal(86400000, DingTalkCom.ConvertDateTimeInt(com.Pb_ConvertIntDateTime(86400000)));
            string msg = null;
            // Port 1 has no database behind it, so the connection fails and msg starts with the
            // failure text.
            com.InitDbConn("127.0.0.1,1", "erp", "sa", "pw", ref msg);
            Assert.StartsWith("设置主数据库连接失败", msg);
        }

        [Fact]
        public void FileMngForm_marks_rows_done_or_failed_and_refuses_a_duplicate()
        {
            // The task list and window are static and shared between tests, so unique names keep
            // the duplicate check from hitting other tests' rows.
            string a = "job-" + Guid.NewGuid().ToString("N"), b = "job-" + Guid.NewGuid().ToString("N");
            string msg = string.Empty;
            // AcceptTotal(10) then Inc(5) gives 5 of 10, which the row shows as "(50.00%)".
            FileMngForm.AddTask(a, jdt => { jdt.AcceptTotal(10); jdt.Inc(5); }, ref msg);
            // A throwing task leaves its row not done, with the exception message as ErrMsg.
            FileMngForm.AddTask(b, jdt => { throw new Exception("boom"); }, ref msg);
            Assert.Equal(string.Empty, msg);
            // The same name again is refused and reported through msg.
            FileMngForm.AddTask(b, jdt => { }, ref msg);
            Assert.Equal("发现重复任务:" + b, msg);

            var form = (FileMngForm)typeof(FileMngForm).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var ds = (DSFile)typeof(FileMngForm).GetField("dSFile", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            // Tasks run in the background, so this polls up to 50 × 100 ms = 5 s until row a is
            // done and row b carries an error.
            for (int i = 0; i < 50 && !(ds.File.FindByFileName(a).IfDown && ds.File.FindByFileName(b).ErrMsg != ""); i++) Thread.Sleep(100);
            // The rows are read on the window's own thread.
            form.Invoke((Action)delegate
            {
                Assert.True(ds.File.FindByFileName(a).IfDown);
                Assert.Equal("(50.00%)", ds.File.FindByFileName(a).JdtMsg);
                Assert.Equal("boom", ds.File.FindByFileName(b).ErrMsg);
                Assert.False(ds.File.FindByFileName(b).IfDown);
            });
        }

        [Fact]
        public void FileMngForm_takes_a_task_while_another_one_ends()
        {
            string msg = string.Empty;
            var release = new ManualResetEvent(false);
            // The failing task is there to keep the window open, as its message says. The next
            // task blocks until release is set.
            FileMngForm.AddTask("job-" + Guid.NewGuid().ToString("N"), jdt => { throw new Exception("keeps the window open"); }, ref msg);
            FileMngForm.AddTask("job-" + Guid.NewGuid().ToString("N"), jdt => release.WaitOne(), ref msg);
            var form = (FileMngForm)typeof(FileMngForm).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // The window's thread is kept busy so that the end of the task and the next AddTask meet there.
            form.BeginInvoke((Action)(() => Thread.Sleep(1000)));
            release.Set();
            // This gives the ending task time to queue behind the busy window thread.
            Thread.Sleep(300);
            var adder = new Thread(() => { string m = string.Empty; FileMngForm.AddTask("job-" + Guid.NewGuid().ToString("N"), jdt => { }, ref m); });
            adder.Start();

            // If AddTask and the ending task block each other, Join times out after 5 s.
            Assert.True(adder.Join(5000));
        }
    }
}
