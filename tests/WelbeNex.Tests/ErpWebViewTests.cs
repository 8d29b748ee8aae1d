using System;
using System.Data.SqlClient;
using System.IO;
using System.Threading;
using TelteVel.DAL.SQL;
using WelbeNex.DAL2.Modle;
using Xunit;

namespace WelbeNex.Tests
{
    /// <summary>
    /// ErpAppCom's database jobs without a server, the SQL they rest on, and the web-view control.
    /// </summary>
    public class ErpWebViewTests
    {
        [Fact]
        public void InitDbConn_reports_a_server_that_does_not_answer()
        {
            string msg = null;
            new ErpAppCom().InitDbConn("127.0.0.1,1", "erp", "sa", "pw", ref msg);
            Assert.StartsWith("设置主数据库连接失败:", msg);
        }

        [Fact]
        public void ExecMtrlPt_without_a_connection_ends_with_the_error_on_a_later_poll()
        {
            var com = new ErpAppCom();
            var parm = com.CreatePbDictionary();
            parm.SetInt("pid", 1);
            string msg = string.Empty;

            // 0 means the job is still running and 1 means it has ended. Each poll fetches the
            // state and the message.
            int state = com.ExecMtrlPt(parm, ref msg);
            // The poll runs at most 100 times at 50 ms, so the job gets about 5 s to end.
            for (int i = 0; i < 100 && state == 0; i++)
            {
                Thread.Sleep(50);
                state = com.ExecMtrlPt(parm, ref msg);
            }

            Assert.Equal(1, state);
            // With no connection set, the ended job reports the connection-string error instead of
            // hanging.
            Assert.Contains("ConnectionString", msg);
        }

        [Fact]
        public void DbSqlHelper_builds_its_statements_from_the_model()
        {
            new ErpAppCom();
            var cmd = new SqlCommand();
            var row = new u_tmp_mtrl_ptmx { pid = 1, mtrlid = 2, ptqty = 3 };

            // The command has no connection, so executing it throws. CommandText and the
            // parameters are already filled by then, so they can still be checked.
            Assert.ThrowsAny<Exception>(() => DbSqlHelper.Delete(cmd, row));
            // pid and mtrlid form the key: Delete matches on both and on nothing else.
            Assert.Equal("DELETE FROM u_tmp_mtrl_ptmx WHERE pid=@pid AND mtrlid=@mtrlid", cmd.CommandText);
            Assert.Equal(2, cmd.Parameters["@mtrlid"].Value);

            // With a field list, Update sets only those fields, and the key stays in the WHERE
            // clause.
            Assert.ThrowsAny<Exception>(() => DbSqlHelper.Update(cmd, row, "ptqty"));
            Assert.Equal("UPDATE u_tmp_mtrl_ptmx SET ptqty = @ptqty WHERE pid = @pid AND mtrlid = @mtrlid", cmd.CommandText);
            // Without a field list, every non-key field is set, ptqty first and addptqty after it.
            Assert.ThrowsAny<Exception>(() => DbSqlHelper.Update(cmd, row));
            Assert.StartsWith("UPDATE u_tmp_mtrl_ptmx SET ptqty = @ptqty, addptqty = @addptqty,", cmd.CommandText);
            Assert.Equal(8, cmd.Parameters.Count);

            // An SqlCommand with no connection throws InvalidOperationException on execution.
            Assert.ThrowsAny<InvalidOperationException>(() => DbSqlHelper.Insert(cmd, row));
            Assert.StartsWith("INSERT INTO u_tmp_mtrl_ptmx(pid,mtrlid,ptqty,", cmd.CommandText);
        }

        [Fact]
        public void Safety_options_are_given_for_IDispatch_and_refused_for_an_unknown_interface()
        {
            var view = new LJWebView();
            // This is the well-known IDispatch interface ID. The other ID is random, so no control
            // can know it.
            Guid dispatch = new Guid("00020400-0000-0000-C000-000000000046"), unknown = Guid.NewGuid();
            int supported = 0, enabled = 0;

            Assert.Equal(0, view.GetInterfaceSafetyOptions(ref dispatch, ref supported, ref enabled));
            Assert.Equal(3, supported);
            Assert.Equal(1, enabled);
            // An unknown interface gets the same refusal code from Get and from Set.
            Assert.Equal(unchecked((int)0x80004002), view.GetInterfaceSafetyOptions(ref unknown, ref supported, ref enabled));
            Assert.Equal(0, view.SetInterfaceSafetyOptions(ref dispatch, 1, 1));
            Assert.Equal(unchecked((int)0x80004002), view.SetInterfaceSafetyOptions(ref unknown, 1, 1));
        }

        [Fact]
        public void PrintQueue_writes_the_queue_file_and_starts_the_print_program()
        {
            // The view writes printqueue.txt in the current directory, and the print program
            // writes printed.txt there too.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            string queue = Path.Combine(Environment.CurrentDirectory, "printqueue.txt");
            string printed = Path.Combine(Environment.CurrentDirectory, "printed.txt");
            // printed.txt keeps growing across print runs, so it is cleared first so that only
            // this run's lines are read.
            File.Delete(printed);
            var view = new LJWebView();
            view.AddPrintQueue("HP-1", "http://127.0.0.1/page?taskid=11", "order T-11");
            view.AddPrintQueue("HP-2", "http://127.0.0.1/page?taskid=12", "order T-12");

            view.PrintQueue(0, "2 pages printed");

            // The queue file disappears once the print program has taken it. Waiting keeps T-13
            // out of the first batch.
            for (int i = 0; i < 100 && File.Exists(queue); i++) Thread.Sleep(50);
            view.AddPrintQueue("HP-1", "http://127.0.0.1/page?taskid=13", "order T-13");
            view.PrintQueue(0, "1 page printed");

            for (int i = 0; i < 100 && File.Exists(queue); i++) Thread.Sleep(50);
            Assert.False(File.Exists(queue));
            // Each batch is listed in queue order, followed by the text given to PrintQueue. CRs
            // are removed so either line ending compares equal.
            Assert.Equal("printer [HP-1] url [http://127.0.0.1/page?taskid=11] order T-11\n" +
                "printer [HP-2] url [http://127.0.0.1/page?taskid=12] order T-12\n2 pages printed\n" +
                "printer [HP-1] url [http://127.0.0.1/page?taskid=13] order T-13\n1 page printed\n", File.ReadAllText(printed).Replace("\r", ""));
            // A space becomes '+', and '&' and '=' are percent-encoded in lower case.
            Assert.Equal("a+b%26c%3d1", view.UrlEncode("a b&c=1"));
        }
    }
}
