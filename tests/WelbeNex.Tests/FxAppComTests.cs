using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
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
        /// <summary>
        /// This is found by walking up from the test binaries, so the tests run from any build
        /// folder.
        /// </summary>
        public static readonly string Sample = FindSample();
        private readonly StringWriter log = new StringWriter();
        private readonly StandInServer server;
        private readonly FXAppCom com = new FXAppCom();

        public FxAppComTests()
        {
            // The port is read back from server.Port rather than fixed. Every request the server
            // gets is written to log, and the tests look it up there.
            server = new StandInServer(0, Path.Combine(Sample, "replies"), 0, log);
            string msg = null;
            com.Init("127.0.0.1", server.Port, ref msg);
        }

        public void Dispose()
        {
            com.Dispose();
            server.Dispose();
        }

        private static string FindSample()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "examples", "PbHost", "sample"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return Path.Combine(dir, "examples", "PbHost", "sample");
        }

        private static string Args(string method)
        {
            string[] lines = File.ReadAllLines(Path.Combine(Sample, "script.txt"));
            // The first line naming the method after the AutoUpdate line is used, so a job of the
            // same name earlier in the script is skipped. Without an AutoUpdate line, FindIndex
            // gives -1 and the search starts at the top. A method missing from the script makes
            // First throw.
            int start = Array.FindIndex(lines, l => l.StartsWith("AutoUpdate [\"/tmp/pbhost-fx\"]"));
            // The script's relative sample paths are made absolute so that they resolve from the
            // test's working directory.
            return lines.Skip(start).First(l => l.StartsWith(method + " ")).Substring(method.Length + 1).Replace("../../../sample/", Sample + "/");
        }

        /// <summary>
        /// The FXAppCom jobs of the sample script: the API each must reach (none for the local
        /// ones) and a value of the sample's reply that the host must see, a file the job must
        /// write, or the known failure it reports here (no SQL Server, a reply that sets ErrMsg,
        /// a value the code checks).
        /// </summary>
        [Theory]
        [InlineData("UpdateFileFj", null, "arg_msg = \"dll未设置附件数据库连接\"")]
        [InlineData("PushFilesAsync", null, "arg_msg = \"dll未设置附件数据库连接\"")]
        [InlineData("EditFxCompanyInterval", "EditFxCompanyInterval", null)]
        [InlineData("AddMtrlPrice", "AddMtrlPrice", null)]
        [InlineData("CopyUserPower", "CopyUserPower", null)]
        [InlineData("GetMtrlsByTypeid", "GetMtrlsByTypeid", "=> [{\"fxmtrlid\"")]
        [InlineData("GetMsgTypes", "GetMsgTypes", "\"typeid\":1")]
        [InlineData("CreateMsgType", "CreateMsgType", null)]
        [InlineData("GetMsgInfo", "GetMsgInfo", "=> [{\"msgid\"")]
        [InlineData("GetCustsByTypeid", "GetCustsByTypeid", "\"comid\":3")]
        [InlineData("GetMtrltypeByMtrlid", "GetMtrltypeByMtrlid", "=> [{\"comid\"")]
        [InlineData("GetMtrltypeByCustid", "GetMtrltypeByCustid", "=> [{\"comid\"")]
        [InlineData("SetMtrltypesWithMtrls", "SetMtrltypesWithMtrls", null)]
        [InlineData("DelMtrltypesWithMtrls", "DelMtrltypesWithMtrls", null)]
        [InlineData("SetMtrltypesWithCusts", "SetMtrltypesWithCusts", null)]
        [InlineData("DelMtrltypesWithCusts", "DelMtrltypesWithCusts", null)]
        [InlineData("SaveMtrltype", "SaveMtrltype", null)]
        [InlineData("CreateMsgInfo", "CreateMsgInfo", null)]
        [InlineData("DelMtrltype", "DelMtrltype", null)]
        [InlineData("GetMtrlDscrp", "GetMtrlDscrp", "\"descrp\":\"descrp-r\"")]
        [InlineData("EditMtrlDscrp", "EditMtrlDscrp", null)]
        [InlineData("EditSysOptions", "EditSysOptions", null)]
        [InlineData("AddScdef", "AddScdef", null)]
        [InlineData("AcceptFxBuytask", "AcceptFxBuytask", null)]
        [InlineData("EditBuytask", "EditBuytask", null)]
        [InlineData("ConfirmBuytaskPriceEdit", "ConfirmBuytaskPriceEdit", null)]
        [InlineData("UnConfirmBuytaskPriceEdit", "UnConfirmBuytaskPriceEdit", null)]
        [InlineData("ConfirmBuytask", "ConfirmBuytask", null)]
        [InlineData("UnConfirmBuytask", "UnConfirmBuytask", null)]
        [InlineData("GetTaskFjListByTid", "GetTaskFjListByTid", "\"list\":[{\"taskid\"")]
        [InlineData("GetWrkgrpJdByTid", "GetWrkgrpJdByTid", "\"mxs\":[{\"taskid\"")]
        [InlineData("EditWrkgrpJd", "EditWrkgrpJd", null)]
        [InlineData("UpdateTaskmxOutqty", "UpdateTaskmxOutqty", null)]
        [InlineData("UpdateTaskmxStopqty", "UpdateTaskmxStopqty", null)]
        [InlineData("GetTaskByTid", "GetTaskByTid", "\"task\":{\"taskid\"")]
        [InlineData("RejectBuytask", "RejectBuytask", null)]
        [InlineData("DelErpSaletask", "DelErpSaletask", null)]
        [InlineData("GetFileDataByMd5", "GetFileDataByMd5", "/tmp/pbhost-fxfiles/report.pdf")]
        [InlineData("DeleteMsgType", "DeleteMsgType", null)]
        [InlineData("DeleteMsgInfo", "DeleteMsgInfo", null)]
        [InlineData("DeleteMsgUser", "DeleteMsgUser", null)]
        [InlineData("CreateMsgUser", "CreateMsgUser", null)]
        [InlineData("GetMsgCustsByTypeid", "GetMsgCustsByTypeid", "=> [{\"comid\"")]
        [InlineData("GetMsgtypeByCustid", "GetMsgtypeByCustid", "=> [{\"typeid\"")]
        [InlineData("EditCustInfo", "EditCustInfo", null)]
        [InlineData("GetFxConfigre", "GetFxConfigre", "\"typeList\":[{\"comid\"")]
        [InlineData("GetFxConfigreByMtrl", "GetFxConfigreByMtrl", "\"typeList\":[{\"comid\"")]
        [InlineData("GetMtrlByCfg", "GetMtrlByCfg", "\"list\":[{\"fxmtrlid\"")]
        [InlineData("GetConfigureCodemxFj", "GetConfigureCodemxFj", null)]
        [InlineData("EditConfigureCodemxFj", "EditConfigureCodemxFj", null)]
        [InlineData("ModRequiredate", "ModRequiredate", null)]
        [InlineData("SendRpBill", "SendRpBill", null)]
        [InlineData("EditMtrlInfo", "EditMtrlInfo", null)]
        [InlineData("UploadSaletaskFiles", "UploadSaletaskFiles", null)]
        [InlineData("SetCompanyWithUsers", "SetCompanyWithUsers", null)]
        [InlineData("DelCompanyWithUsers", "DelCompanyWithUsers", null)]
        [InlineData("GetCompanyRange", "GetCompanyRange", "\"comid\":3")]
        [InlineData("GetUsersByCompanyRange", "GetUsersByCompanyRange", "=> [{\"userid\"")]
        [InlineData("UpdateTaskmxBarcode", "UpdateTaskmxBarcode", null)]
        [InlineData("EditFxActivity", "EditFxActivity", null)]
        [InlineData("GetBuyToDoList", "GetBuyToDoList", "=> [{\"serialNum\"")]
        [InlineData("GetBuyDoneList", "GetBuyDoneList", "=> [{\"serialNum\"")]
        [InlineData("GetSptPriceChange", "GetSptPriceChange", "\"totalPages\":1")]
        [InlineData("GetSptPriceChangemx", "GetSptPriceChangemx", "=> [{\"billid\"")]
        [InlineData("GetMySptList", "GetMySptList", "=> [{\"comid\"")]
        [InlineData("GetSptMtrltypeBySptcomid", "GetSptMtrltypeBySptcomid", "=> [{\"comid\"")]
        [InlineData("GetSptMtrl", "GetSptMtrl", "=> [{\"fxmtrlid\"")]
        [InlineData("GetSptMtrlWithPageSize", "GetSptMtrl", "\"allpages\":1")]
        [InlineData("GetReceBuytask", "GetReceBuytask", "\"buytaskMxs\":[{\"printid\"")]
        [InlineData("AcceptBuytask", "AcceptBuytask", null)]
        [InlineData("GetSaletask", "GetSaletask", "\"totalPages\":1")]
        [InlineData("GetSaletaskmx", "GetSaletaskmx", "=> [{\"taskid\"")]
        [InlineData("SendOutwareMx", "SendOutwareMx", null)]
        [InlineData("FeedbackBuytask", "FeedbackBuytask", null)]
        [InlineData("GetWrkgrpJdByTaskid", "GetWrkgrpJdByTaskid", "=> [{\"taskid\"")]
        [InlineData("AddWrkgrpJd", "AddWrkgrpJd", null)]
        [InlineData("DelWrkgrpJd", "DelWrkgrpJd", null)]
        [InlineData("EditSaletaskmxQtyReady", "EditSaletaskmxQtyReady", null)]
        [InlineData("GetOutwareLogByTaskid", "GetOutwareLogByTaskid", "=> [{\"logid\"")]
        [InlineData("GetSaleReceHis", "GetSaleReceHis", "=> [{\"serialNum\"")]
        [InlineData("GetSaleSendHis", "GetSaleSendHis", "=> [{\"serialNum\"")]
        [InlineData("GetMyCustList", "GetMyCustList", "\"list\":[{\"comid\"")]
        [InlineData("GetBuytaskRqdate", "GetBuytaskRqdate", "\"list\":[{\"serialnum\"")]
        [InlineData("ReBuytaskRqdate", "ReBuytaskRqdate", null)]
        [InlineData("GetRpMstpay", "GetRpMstpay", "\"list\":[{\"serialnum\"")]
        [InlineData("GetErpSptPriceChange", "GetErpSptPriceChange", "\"list\":[{\"billcode\"")]
        [InlineData("GetErpSptPriceChangeMx", "GetErpSptPriceChangeMx", "\"list\":[{\"billid\"")]
        [InlineData("GetQuote", "GetQuote", "\"totalPages\":1")]
        [InlineData("GetQuoteMx", "GetQuoteMx", "\"list\":[{\"quoteid\"")]
        [InlineData("AddQuote", "AddQuote", null)]
        [InlineData("DelQuote", "DelQuote", null)]
        [InlineData("AuditQuote", "AuditQuote", null)]
        [InlineData("SendSaleQuote", "SendSaleQuote", null)]
        [InlineData("AcceptReceSptPrice", "AcceptReceSptPrice", null)]
        [InlineData("GetMtrlQuoteHistory", "GetMtrlQuoteHistory", "\"list\":[{\"quoteid\"")]
        [InlineData("GetRpMstpayData", "GetRpMstpayData", "/tmp/pbhost-fxfiles/statement.pdf")]
        [InlineData("ReadRpMstpay", "ReadRpMstpay", null)]
        [InlineData("Login", "Login", "\"token\":\"tok-1\"")]
        [InlineData("GetMsgList", "GetMsgList", "=> [{\"msgid\"")]
        [InlineData("GetMsgByMsgid", "GetMsgByMsgid", "=> {\"msgid\"")]
        [InlineData("ResetPwd", "ResetPwd", null)]
        [InlineData("GetMtrlwarePropel", "GetMtrlwarePropel", "\"totalPages\":1")]
        [InlineData("UpdateContact", "UpdateContact", null)]
        [InlineData("GetContact", "GetContact", "=> [{\"cid\"")]
        [InlineData("AddLjmail", "AddLjmail", "AddLjmail => 1")]
        [InlineData("SendLjmail", "SendLjmail", null)]
        [InlineData("GetLjmailBox", "GetLjmailBox", "arg_msg = \"token expired\"")]
        [InlineData("GetLjmailByBoxid", "GetLjmailByBoxid", "=> [{\"msgid\"")]
        [InlineData("GetContactByLjmail", "GetContactByLjmail", "\"Contact\":{\"cid\"")]
        [InlineData("GetDwLayout", "GetDwLayout", "=> {\"userid\"")]
        [InlineData("SetDwLayoutAsync", "SetDwLayout", null)]
        [InlineData("GetMtrltypeByComid", "GetMtrltypeByComid", "\"list\":[{\"comid\"")]
        [InlineData("GetMtrlWithRelationFilter", "GetMtrlWithRelationFilter", "\"allpages\":1")]
        [InlineData("ChkFxFileMapWithMd5AndUpload", "RsyncFxFiles", null)]
        [InlineData("GetFileByMd5", "GetFileByMd5", "md5-vfileType-r")]
        [InlineData("PostFile", "PostFile", "\"md5\":\"md5-r\"")]
        [InlineData("SaveFileFromFxFileMap", null, "{\"ErrMsg\":\"md5参数有误\"}")]
        [InlineData("DelDir", null, null)]
        [InlineData("RegCompany", "RegCompany", null)]
        [InlineData("EditRegInfo", "EditRegInfo", null)]
        [InlineData("GetFxCompany", "GetFxCompany", "\"comname\":\"comname-r\"")]
        [InlineData("GetPartnerCompanys", "GetPartnerCompanys", "=> [{\"comid\"")]
        [InlineData("GetUsers", "GetUsers", "\"userid\":1")]
        [InlineData("GetRelcodes", "GetRelcodes", null)]
        [InlineData("AddCompany", "AddCompany", null)]
        [InlineData("AddUser", "AddUser", null)]
        [InlineData("GetAllMtrltype", "GetAllMtrltype", "=> [{\"comid\"")]
        [InlineData("AddMtrltype", "AddMtrltype", null)]
        [InlineData("AddMtrl", "AddMtrl", null)]
        [InlineData("GetMtrl", "GetMtrl", "=> [{\"fxmtrlid\"")]
        [InlineData("SendMtrlConfig", "SendMtrlConfig", null)]
        [InlineData("AddPrdpf", "AddPrdpf", null)]
        [InlineData("GetWrkgrpJdByTaskcode", "GetWrkgrpJdByTaskcode", "\"jds\":[{\"taskid\"")]
        [InlineData("GetPartnerUsersByRelid", "GetPartnerUsersByRelid", "=> [{\"userid\"")]
        [InlineData("GetUserPower", "GetUserPower", "\"list\":[{\"userid\"")]
        [InlineData("UpdateUserPower", "UpdateUserPower", null)]
        [InlineData("AddSptPriceChange", "AddSptPriceChange", null)]
        [InlineData("DelSptPriceChange", "DelSptPriceChange", null)]
        [InlineData("AuditSptPriceChange", "AuditSptPriceChange", null)]
        [InlineData("ShopcartToSptPrice", "ShopcartToSptPrice", "\"billid\":1")]
        [InlineData("SendSptPrice", "SendSptPrice", null)]
        [InlineData("GetAuditSptPriceByFxmtrlid", "GetAuditSptPriceByFxmtrlid", "\"rsplist\":[{\"billid\"")]
        [InlineData("ShopcartToBuytask", "ShopcartToBuytask", "\"taskid\":1")]
        [InlineData("GetSaleToDoList", "GetSaleToDoList", "=> [{\"serialNum\"")]
        [InlineData("GetSaleDoneList", "GetSaleDoneList", "=> [{\"serialNum\"")]
        [InlineData("GetReceSptPrice", "GetReceSptPrice", "\"sptPricemx\":[{\"billid\"")]
        [InlineData("AddShopcart", "AddShopcart", "\"cnt\":1")]
        [InlineData("GetShopcart", "GetShopcart", "\"list\":[{\"userid\"")]
        [InlineData("SendQuote", "SendQuote", null)]
        [InlineData("GetReceQuote", "GetReceQuote", "\"ifmatch\":1")]
        [InlineData("AcceptQuote", "AcceptQuote", "\"newbillcode\":\"NewBillcode-r\"")]
        [InlineData("RejectQuote", "RejectQuote", null)]
        [InlineData("GetBuytask", "GetBuytask", "\"totalpages\":1")]
        [InlineData("GetBuytaskmx", "GetBuytaskmx", "=> [{\"taskid\"")]
        [InlineData("AddBuytask", "AddBuytask", null)]
        [InlineData("SendBuytask", "SendBuytask", null)]
        [InlineData("GetOutWare", "GetOutWare", "\"outwaremxs\":[{\"fiebrelcode\"")]
        [InlineData("AcceptOutware", "AcceptOutware", null)]
        [InlineData("RejectOutware", "RejectOutware", null)]
        [InlineData("DelBuytask", "DelBuytask", null)]
        public void Job_reaches_its_api_and_brings_back_the_reply(string method, string api, string seen)
        {
            // This matches a non-empty arg_msg or ErrMsg: the first character inside the quotes is
            // anything but the closing quote.
            const string error = "arg_msg = \"[^\"]|\"ErrMsg\":\"[^\"]";
            // A nested directory makes DelDir remove a whole tree. The last check asks for the
            // root to be gone.
            if (method == "DelDir") Directory.CreateDirectory("/tmp/pbhost-fxfiles/sub");
            // The expected file is removed first, so finding it afterwards shows that this run
            // wrote it.
            if (seen != null && seen.StartsWith("/")) File.Delete(seen);

            // Another program reading the sample files must not stop a job that only reads them.
            var open = Directory.GetFiles(Path.Combine(Sample, "files")).Select(f => new FileStream(f, FileMode.Open, FileAccess.Read, FileShare.Read)).ToArray();
            string output = Program.Call(com, method, Args(method));
            foreach (var f in open) f.Dispose();

            if (seen != null && seen.StartsWith("/")) Assert.True(File.Exists(seen), seen);
            else if (seen != null) Assert.Contains(seen, output);
            // Cases whose expected text is itself an error skip the no-error check.
            if (seen == null || !Regex.IsMatch(seen, error)) Assert.DoesNotMatch(error, output);
            // The server logs each request as the API name, a space, and the JSON body at the
            // start of a line.
            string request = "(?m)^" + api + " \\{";
            // Async jobs can reach the server after Call returns, so the log is polled for up to
            // 2.5 s.
            for (int i = 0; i < 50 && api != null && !Regex.IsMatch(log.ToString(), request); i++) Thread.Sleep(50);
            if (api != null) Assert.Matches(request, log.ToString());
            if (method == "DelDir") Assert.False(Directory.Exists("/tmp/pbhost-fxfiles"));
        }

        [Fact]
        public void DoExecute_refuses_an_empty_api_name_and_passes_any_other()
        {
            // An empty API name is refused before any request. Any other name goes to the server
            // with its body unchanged.
            Assert.Contains("\"ErrMsg\":\"apiname不能为空\"", Program.Call(com, "DoExecute", "[\"\", {}]"));
            Assert.Contains("\"typeid\":1", Program.Call(com, "DoExecute", "[\"GetMsgTypes\", {\"token\":\"t1\"}]"));
            Assert.Contains("GetMsgTypes {\"token\":\"t1\"}", log.ToString());
        }

        [Fact]
        public void Database_jobs_report_which_connection_failed()
        {
            // Each database job names its own connection in the failure, the attachment one or the
            // main one.
            Assert.Contains("arg_msg = \"设置附件数据库连接失败:", Program.Call(com, "InitFjDbConn", "[\"127.0.0.1,1\", \"fj\", \"sa\", \"pw\", \"\"]"));
            Assert.Contains("arg_msg = \"设置主数据库连接失败:", Program.Call(com, "InitMainDbConn", "[\"127.0.0.1,1\", \"erp\", \"sa\", \"pw\", \"\"]"));
        }

        [Fact]
        public void Partner_contacts_load_again_on_each_async_call()
        {
            // A separate server is used so that replies can be changed between calls.
            using (var s = new StandIn())
            using (var fx = new FXAppCom())
            {
                string msg = string.Empty;
                fx.Init("127.0.0.1", s.Port, ref msg);
                // Each load starts the async fetch with its own token and then reads the result
                // into a fresh dictionary.
                Func<string, TelteVel.PBCom.IPBDictionary> load = token =>
                {
                    var d = fx.CreatePbDictionary();
                    fx.GetPartnerContactsAsync(token, ref msg);
                    fx.GetPartnerContacts(d, ref msg);
                    return d;
                };
                s.Reply("GetPartnerCompanys", "{\"Companys\":[{\"comid\":3}]}");
                s.Reply("GetUsers", "{\"ErrMsg\":\"ERR-GetUsers\"}");
                load("tk-e1");
                // A GetUsers error arrives in msg.
                Assert.Equal("ERR-GetUsers", msg);

                s.Reply("GetUsers", "{\"users\":[{\"userid\":1}]}");
                load("tk-e2");
                // The third load proves that nothing is cached: tk-e3 must reach the server again.
                var third = load("tk-e3");

                // A later successful load clears the earlier error from msg.
                Assert.Equal(string.Empty, msg);
                Assert.Equal(1, third.GetArrOfPBDictionary("Companies").Count);
                Assert.Equal(1, third.GetArrOfPBDictionary("Users").Count);
                Assert.Contains("GetUsers {\"token\":\"tk-e2\"", s.Log);
                Assert.Contains("GetPartnerCompanys {\"token\":\"tk-e3\"", s.Log);
            }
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
                // The first call only starts the update and answers 0. Later calls with the same
                // arguments return its state, and 1 means done.
                Assert.Equal(0, com.AutoUpdateAsync(dir, ref msg));
                int state = 0;
                for (int i = 0; i < 100 && state == 0; i++)
                {
                    Thread.Sleep(50);
                    state = com.AutoUpdateAsync(dir, ref msg);
                }
                Assert.Equal(1, state);
                // The new build replaces the file, and the previous one is kept beside it with an
                // .old suffix.
                Assert.Equal("app_fx build 2", File.ReadAllText(Path.Combine(dir, "app_fx.exe")));
                Assert.Equal("old", File.ReadAllText(Path.Combine(dir, "app_fx.exe.old")));
            }
            finally
            {
                // The temporary folder is removed even when an assertion fails.
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void Picture_download_is_polled_until_done_and_fills_the_cache()
        {
            string dir = Path.Combine(Path.GetTempPath(), "fxpic-" + Guid.NewGuid().ToString("N"));
            string msg = string.Empty;
            Program.Call(com, "DownloadPicFilesAsync", "[{\"token\":\"t1\",\"exePath\":\"" + dir + "\"}, \"\"]");
            // The download is started through the host and then polled directly. 1 means done.
            int state = com.DownloadPicFilesTimer(ref msg);
            for (int i = 0; i < 100 && state == 0; i++)
            {
                Thread.Sleep(50);
                state = com.DownloadPicFilesTimer(ref msg);
            }

            Assert.Equal(1, state);
            Assert.Equal(string.Empty, msg);
            Assert.Equal("BM picture 2", File.ReadAllText(Path.Combine(dir, "cache", "mtrlpic", "M-002.bmp")));
            // The first page asks for 10 pictures starting at number 0.
            Assert.Contains("FxMtrlPictureContent {\"token\":\"t1\",\"viewCnt\":10,\"curNum\":0}", log.ToString());
            Directory.Delete(dir, true);
        }

        [Fact]
        public void PostFile_sends_the_file_bytes()
        {
            byte[] data = File.ReadAllBytes(Path.Combine(Sample, "files", "plan.txt"));

            string output;
            // The file stays open with read sharing for the whole call, so PostFile must open it
            // with read access and allow sharing.
            using (new FileStream(Path.Combine(Sample, "files", "plan.txt"), FileMode.Open, FileAccess.Read, FileShare.Read))
                output = Program.Call(com, "PostFile", "[{\"token\":\"t1\",\"filePath\":\"" + Sample + "/files/plan.txt\"}]");

            Assert.Contains("\"md5\":\"md5-r\"", output);
            // The backreference ties the server's file record to the filedata value sent in the
            // request. The recorded MD5 must equal that of the bytes on disk.
            Assert.Matches("PostFile \\{\"token\":\"t1\",\"filedata\":\"(\\w+)\",\"fileType\":\".txt\"\\}\\s+file \\1 12 " + StandIn.Md5(data), log.ToString());
        }

        [Fact]
        public void File_dialogs_give_nothing_back_when_the_person_cancels()
        {
            // A window of an earlier job, painting on its own thread beside a dialog, crashes Mono.
            var shown = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.Visible).ToArray();
            // A form must be closed on its own thread, so Close is invoked.
            foreach (var f in shown) f.Invoke((Action)f.Close);
            for (int i = 0; i < 100 && shown.Any(f => f.Visible); i++) Thread.Sleep(50);
            // The dialogs are modal and block this thread, so another thread cancels them. Two are
            // expected, one for each call below. It checks every 100 ms for at most 20 s.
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

            // A cancelled open dialog yields a count of 0, and a cancelled save yields an empty
            // dictionary.
            Assert.Contains("OpenFiles => {\"cnt\":0}", Program.Call(com, "OpenFiles", "[{\"filter\":\"Text|*.txt\",\"ifMulti\":1}]"));
            Assert.Contains("SaveFileFromFxFileMap => {}", Program.Call(com, "SaveFileFromFxFileMap", "[{\"token\":\"t1\",\"filemd5\":\"abc\",\"fileName\":\"a.txt\"}]"));
            // Joining keeps the closer thread from outliving the test.
            closer.Join();
        }

        [Fact]
        public void Sample_script_runs_end_to_end_through_the_host()
        {
            string hostDir = Path.Combine(Sample, "..", "bin", "Debug", "net48");
            string script = File.ReadAllText(Path.Combine(Sample, "script.txt")).Replace("{PORT}", server.Port.ToString()).Replace("{HTTP_PORT}", "1");
            // The script goes to the host through standard input.
            var psi = new ProcessStartInfo("mono", "PbHost.exe -")
            {
                WorkingDirectory = hostDir, UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true
            };
            using (Process p = Process.Start(psi))
            {
                p.StandardInput.Write(script);
                // Closing the input ends the script, so the host can finish.
                p.StandardInput.Close();
                // The end of its output is the end of the host and of the print program it started;
                // Mono's WaitForExit at times misses a child's exit and waits forever.
                string output = p.StandardOutput.ReadToEnd();

                Assert.Contains("window MAIN AsyncForPZsum 0 {\"colors\":[{", output);
                Assert.Contains("window FX AsyncForPZsum 1 {", output);
                Assert.Contains("window Order AsyncForPZ {\"colors\"", output);
                Assert.Matches("GetpzByComid => \\{\"colors\":\\[\\{.*\n  arg_msg = \"\"\n", output);
                Assert.Contains("DownloadPicFilesTimer => 1", output);
                // The print program works in the host's directory. Its output must end with the
                // last printed batch.
                Assert.EndsWith("order T-12\n2 pages printed\n", File.ReadAllText(Path.Combine(hostDir, "printed.txt")).Replace("\r", ""));
                // Lines holding " !! " mark failed jobs. Exactly these five must fail, in this
                // order, so any newly failing or newly passing job breaks this check.
                Assert.Equal(new[] { "MtrlPtToSaletask", "SetDefaultPrinter", "Print", "GetHtml", "ShowPrintPreviewDialog" },
                    output.Split('\n').Where(l => l.Contains(" !! ")).Select(l => l.Substring(0, l.IndexOf(' '))).ToArray());
            }
        }
    }
}
