/*
 * Exposes a COM-visible object that a host uses to open a SQL Server connection, build dictionary
 * objects and run two material operations through MtrlPtHelper. The static constructor routes
 * trace output to a log file beside the assembly and registers the SQL Server engine before any
 * instance method runs. InitDbConn must succeed first, because it stores the connection string
 * that every later call uses to open its own connection. ExecMtrlPt runs its work on a thread-pool
 * thread and is polled through static flags. MtrlPtToSaletask runs synchronously in one
 * transaction and returns the task code in a new dictionary.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.Runtime.InteropServices;
using TelteVel.PBCom;
using TelteVel.Text.Parser;
using Jdt = TelteVel.Jdt;
using System.Diagnostics;
using System.Threading;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using TelteVel.DAL;
using TelteVel.Tools.File;
using TelteVel.DAL.SQL;
using System.Data.Odbc;
using System.Reflection;
using TelteVel.Cmd;
using TelteVel.Text;
using WelbeNex.BLL;
using WelbeNex.BLL.Erp;
using TelteVel.LocalLog;

namespace WelbeNex
{
    /// <summary>
    /// 生产管理系统接口
    /// 这里所有的方法、变量都可以被COM组件调用
    /// </summary>
    [ComVisible(true)]
    public sealed class ErpAppCom
    {
        /// <summary>
        /// Runs once per process before the first use of ErpAppCom, so logging and the engine
        /// registration are set up ahead of any COM call.
        /// </summary>
        static ErpAppCom()
        {
            // CodeBase is a URI, so the directory name still carries a "file:\" prefix; the
            // Replace strips it so the log lands in the assembly's folder.
            string setupPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase).Replace("file:\\", "");
            string logName = "WelbeNex(ERP).log";
            // Clearing first removes the default listeners, so Trace writes in this process reach
            // only this log file.
            Trace.Listeners.Clear();
            Trace.Listeners.Add(new LocalTraceListener(Logger.Synchronized(new Logger(setupPath, logName))));
            DbSqlHelper.Add<SqlCommand>(new SqlServerEngine());
        }

        /// <summary>
        /// One parser is shared by ArrFromList and ObjToJsonString on this instance.
        /// </summary>
        private LJParser ljparser = new LJParser();

        #region 初始化连接
        /// <summary>
        /// Stays empty until a test open in InitDbConn succeeds, and is reset to empty when a later
        /// InitDbConn fails, which discards a string that worked before.
        /// </summary>
        private string _connString = string.Empty;

        /// <summary>
        /// Builds a SQL-authentication string from the trimmed arguments and opens it once to prove
        /// it works; failures come back in arg_msg and are not thrown. Trim runs before the try, so
        /// a null argument throws to the caller instead.
        /// </summary>
        public void InitDbConn(string ip, string dbname, string userid, string pwd, ref string arg_msg)
        {
            arg_msg = string.Empty;
            string connString = new SqlConnectionStringBuilder
            {
                DataSource = ip.Trim(),
                InitialCatalog = dbname.Trim(),
                UserID = userid.Trim(),
                Password = pwd.Trim()
            }.ConnectionString;
            try
            {
                // The connection is opened and closed at once, only as a check; nothing stays
                // open.
                using (SqlConnection conn = new SqlConnection(connString)) { conn.Open(); }
                this._connString = connString;
            }
            catch (Exception ex)
            {
                this._connString = string.Empty;
                arg_msg = "设置主数据库连接失败:"
                    + ex.ToStringWithVersion(GlobalVar.Version);
            }
        }
        #endregion
        #region ***到其他语言的转化方法

        public IPBDictionary CreatePbDictionary()
        {
            return new PBDictionary();
        }
        /// <summary>
        /// Jdt组件有限制，不能直接创建ARR
        /// </summary>
        /// <returns></returns>
        public IArrOfPBDictionary CreArrOfPbDictionary()
        {
            return new ArrOfPBDictionary();
        }
        /// <summary>
        /// Relies on ljparser.JsonParse to turn each element of list into a PBDictionary before
        /// wrapping the result.
        /// </summary>
        private ArrOfPBDictionary ArrFromList(IEnumerable list)
        {
            return new ArrOfPBDictionary(ljparser.JsonParse<List<PBDictionary>>(list));
        }

        public string ObjToJsonString(object obj)
        {
            return ljparser.ToJson(obj);
        }
        #endregion


        #region 生产超领
        /// <returns>0：执行中；1：执行完成；-1：启动失败</returns>
        public int ExecMtrlPt(IPBDictionary parm, ref string arg_msg)
        {
            // Polling protocol: while a job runs, each call returns 0 and leaves arg_msg alone. A
            // call after the worker finishes gets the message and 1. The call after that starts a
            // new job.
            if (AsyncClassForMtrlPt.isDoing) return 0;
            // Trace: the first call queues work and returns 0, a call during the work returns 0,
            // and the first call after it ends returns 1 with the message and clears isReady.
            if (AsyncClassForMtrlPt.isReady)
            {
                AsyncClassForMtrlPt.isReady = false;
                arg_msg = AsyncClassForMtrlPt.ArgMsg;
                AsyncClassForMtrlPt.ArgMsg = string.Empty;
                return 1;
            }

            try
            {
                // Set before queueing so that a poll arriving before the worker starts already
                // sees a job in progress.
                AsyncClassForMtrlPt.isDoing = true;
                ThreadPool.QueueUserWorkItem(
                    (state) =>
                    {
                        AsyncClassForMtrlPt.isDoing = true;
                        // parm is read on the worker thread after ExecMtrlPt has returned, so the
                        // caller must keep the dictionary valid until then.
                        int pid = parm.GetInt("pid");
                        int scid = parm.GetInt("scid");
                        string mtrlidsStr = parm.GetString("mtrlidsStr");

                        using (SqlConnection conn = new SqlConnection(_connString))
                        using (SqlCommand cmd = conn.CreateCommand())
                        {
                            try
                            {
                                conn.Open();
                                using (SqlTransaction trans = cmd.Transaction = conn.BeginTransaction())
                                {
                                    MtrlPtHelper helper = HelperBase.GetHelper<MtrlPtHelper>(cmd);
                                    // The helper writes its message straight into the shared
                                    // static field, which the next completed poll hands back.
                                    bool suc = helper.ExecMtrlPtAsync(pid, scid, mtrlidsStr, ref AsyncClassForMtrlPt.ArgMsg);
                                    if (suc)
                                    {
                                        cmd.Transaction.Commit();
                                    }
                                    else
                                    {
                                        cmd.Transaction.Rollback();
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failed open reaches here too; a transaction left uncommitted
                                // was rolled back when it was disposed.
                                AsyncClassForMtrlPt.ArgMsg = ex.ToStringWithVersion(GlobalVar.Version);
                            }
                        }
                        // isReady is raised before isDoing drops, so a poll between the two writes
                        // returns 1 rather than seeing both false and starting a second job.
                        AsyncClassForMtrlPt.isReady = true;
                        AsyncClassForMtrlPt.isDoing = false;
                    });
            }
            catch (Exception ex)
            {
                // Reached only when queueing itself throws; both flags are cleared so the next
                // call can try to start again.
                arg_msg = ex.ToStringWithVersion(GlobalVar.Version);
                AsyncClassForMtrlPt.isReady = false;
                AsyncClassForMtrlPt.isDoing = false;
                return -1;
            }
            return 0;
        }
        #endregion



      
      
        /// <summary>
        /// Static, so one job at a time is tracked per process, shared by every ErpAppCom instance.
        /// </summary>
        static class AsyncClassForMtrlPt
        {
            /// <summary>
            /// Holds the last job's message until a poll returns it with 1, and is then cleared.
            /// </summary>
            public static string ArgMsg;
            public static bool isDoing = false;
            public static bool isReady = false;
        }
      


 

        #region 生产领料
        /// <summary>
        /// Runs synchronously in one transaction and always returns a dictionary with "taskcode".
        /// The code stays empty unless the helper set it, even when the work is rolled back.
        /// </summary>
        public IPBDictionary MtrlPtToSaletask(IPBDictionary parm, ref string arg_msg)
        {
            arg_msg = string.Empty;
            var retParm = new PBDictionary();
            string taskcode = string.Empty;
            int pid = parm.GetInt("pid");
            string confirmEmp = parm.GetString("confirmEmp");
            using (SqlConnection conn = new SqlConnection(_connString))
            using (SqlCommand cmd = conn.CreateCommand())
            {
                // Open is outside the try, so a connection failure throws to the caller instead of
                // filling arg_msg.
                conn.Open();
                using (SqlTransaction trans = cmd.Transaction = conn.BeginTransaction())
                {
                    try
                    {
                        MtrlPtHelper helper = HelperBase.GetHelper<MtrlPtHelper>(cmd);
                        bool suc = helper.MtrlPtToSaletask(pid, confirmEmp, ref taskcode, ref arg_msg);
                        if (suc)
                        {
                            cmd.Transaction.Commit();
                        }
                        else
                        {
                            cmd.Transaction.Rollback();
                        }
                    }
                    catch (Exception ex)
                    {
                        // On an exception the transaction is rolled back and the exception text,
                        // tagged with the version, replaces any message the helper left.
                        cmd.Transaction.Rollback();
                        arg_msg = ex.ToStringWithVersion(GlobalVar.Version);
                    }
                }
            }
            // Set after the connection is disposed, so a failed run still returns the key with an
            // empty or partial code.
            retParm.SetString("taskcode", taskcode);
            return retParm;
        }
        #endregion


    }


}
