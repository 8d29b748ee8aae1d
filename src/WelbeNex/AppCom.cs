/*
 * Exposes a COM-visible facade that turns calls carrying loosely typed IPBDictionary parameters
 * into typed request objects, sends them through one shared ILJClient, and hands results back as
 * IPBDictionary or IArrOfPBDictionary values. SetUrl must run first, because only it creates the
 * _client that every remote call uses. Most public methods follow one shape: copy named keys into
 * a request, call DoExcute, put a non-empty ErrMsg or a caught exception's text into the ref
 * arg_msg, and return an empty or partial result instead of throwing. Typed responses become
 * dictionaries through a JSON round trip. The Async variants queue the same internal work with
 * FileMngForm.AddTask and report through a message box or an exception, since a ref parameter
 * can't be used inside a lambda.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Reflection;
using System.IO;
using System.Diagnostics;
using TelteVel.Net.SPI.Client;
using TelteVel.Client;
using TelteVel.PBCom;
using TelteVel.LocalLog;
using TelteVel.Tools.File;
using Norlatro.Com;
using Norlatro.Com.Model;
using TelteVel.Tools.Encry;
using TelteVel.Text.Parser;
using TelteVel.Jdt;
using System.Text.RegularExpressions;

namespace WelbeNex
{
    /// <summary>
    /// ComVisible(true) makes this public class and its public members reachable from COM clients.
    /// Failures come back through ref string arg_msg and empty return values rather than as
    /// exceptions, so a caller checks arg_msg after each call.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public class AppCom
    {
        /// <summary>
        /// Shared parser for the JSON conversions in UpdateTaskrelcodeByTaskcode, UploadTaskCube,
        /// TaskPayConfirm, ChkBuyerName and EditErpuser. ObjToJsonString and ArrFromList create
        /// their own LJParser on each call instead.
        /// </summary>
        private TelteVel.Text.Parser.LJParser ljparser = new LJParser();
        /// <summary>
        /// 获取BIN目录
        /// </summary>
        public string BinPath
        {
            get
            {
                string baseDir = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);
                // Strips the file:\ form first and then any bare file: left over, which leaves a
                // plain directory path. AutoUpdate uses this as the root that downloaded files are
                // checked against and written under.
                baseDir = baseDir.Replace("file:\\", "").Replace("file:", "");
                return baseDir;
            }
        }

        /// <summary>
        /// 日志初始化静态构造函数
        /// </summary>
        static AppCom()
        {
            // BinPath is an instance property, so a static constructor can't call it; the
            // directory is derived here in the same way.
            string baseDir = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);
            baseDir = baseDir.Replace("file:\\", "").Replace("file:", "");

            // Trace.Listeners is process-wide, so clearing it removes every listener for all code
            // in the process, not just for this class. Afterwards each Trace.Write in the process
            // goes only to the listener added next.
            Trace.Listeners.Clear();
            // Logs to WelbeNex.log in the assembly's directory through a Logger wrapped by
            // Logger.Synchronized. A static constructor runs once, before the first instance is
            // created or a static member is used, so this setup happens once per AppDomain.
            Trace.Listeners.Add(new LocalTraceListener(Logger.Synchronized(new Logger(baseDir, "WelbeNex.log"))));
        }

        /// <summary>
        /// Stays null until SetUrl succeeds, and each later successful SetUrl replaces it. A remote
        /// method called before that dereferences null inside its try block, so the
        /// NullReferenceException text ends up in arg_msg, or GetToken returns an empty string.
        /// </summary>
        private ILJClient _client = null;

        /// <summary>
        /// 设置WEBAPI地址
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public bool SetUrl(string url)
        {
            try
            {
                Regex reg = new Regex(@"http://(.+):(\d+)/webapi.ashx");
                var m = reg.Match(url);
                // When the URL doesn't match, both groups are empty strings and int.Parse("")
                // throws FormatException. The catch then returns false, and any _client built by
                // an earlier call stays in place. A port too large for an int fails the same way
                // with OverflowException.
                string host = m.Groups[1].Value;
                int port = int.Parse(m.Groups[2].Value);
                // The new pool replaces _client for every later call on this instance. The count
                // of 5 is passed through unchanged.
                _client = new LJClientPool(new DirectP1ClientCreator(host, port), 5);
                return true;
            }
            catch (Exception ex)
            {
                Trace.Write(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Factory methods that let a COM caller create empty containers, fill them, and pass them
        /// to the methods below.
        /// </summary>
        public IPBDictionary CreatePbDictionary()
        {
            return new PBDictionary();
        }

        public IArrOfPBDictionary CreArrOfPbDictionary()
        {
            return new ArrOfPBDictionary();
        }

        public IPBArray NewPBArray()
        {
            return new PBArray();
        }

        /// <summary>
        /// 将某个object对象序列化为json,obj只能传入数组和PBDictionary
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public string ObjToJsonString(object obj)
        {
            // Serializes with a fresh LJParser on each call. The result is whatever ToJson
            // produces for obj.
            return new LJParser().ToJson(obj);
        }

        private ArrOfPBDictionary ArrFromList(System.Collections.IEnumerable list)
        {
            // LJParser.JsonParse maps any enumerable of server objects onto List<PBDictionary>,
            // and the list is then wrapped as an ArrOfPBDictionary. GetCdLog uses this for its log
            // entries.
            return new ArrOfPBDictionary(new LJParser().JsonParse<List<PBDictionary>>(list));
        }

        /// <summary>
        /// 获取登陆token
        /// </summary>
        /// <returns></returns>
        public string GetToken()
        {
            try
            {
                GetTokenRequest request = new GetTokenRequest();
                // Sends an empty request and needs no token of its own.
                var response = _client.DoExcute<GetTokenResponse>(request);
                // A server ErrMsg is thrown so that it shares the catch path. There it is logged,
                // and the caller gets an empty string with no message, because this method has no
                // arg_msg.
                if (!string.IsNullOrEmpty(response.ErrMsg))
                    throw new Exception(response.ErrMsg);
                return response.token;
            }
            catch (Exception ex)
            {
                Trace.Write(ex.ToString());
                return string.Empty;
            }
        }

        /// <summary>
        /// 登陆
        /// </summary>
        /// <param name="dict">请求参数</param>
        /// <returns></returns>
        public IPBDictionary Login(IPBDictionary dict, ref string arg_msg)
        {
            // ret is created before the try block, so the caller gets a dictionary even when the
            // call throws.
            PBDictionary ret = new PBDictionary();
            // Cleared first so that a value left in the caller's variable isn't mistaken for a
            // failure of this call.
            arg_msg = string.Empty;
            try
            {
                LoginRequest request = new LoginRequest();
                request.token = dict.GetString("token");
                request.usercode = dict.GetString("usercode");
                request.psw = dict.GetString("psw");
                var response = _client.DoExcute<LoginResponse>(request);
                // A server ErrMsg is recorded but does not stop processing. The response is still
                // converted and returned, so the caller can get both a message and whatever fields
                // the response carried.
                if (!string.IsNullOrEmpty(response.ErrMsg))
                    arg_msg = response.ErrMsg;

                // JSON round trip: Jayrock exports the typed response to a string and imports it
                // back as a JsonObject, which gives a dictionary keyed by the response's
                // serialized member names. If the import doesn't produce an object, ret stays
                // empty. The same round trip converts each element in GetCusts, GetUsers,
                // GetTasks, GetTaskFJs, GetMtrltypes and GetTaskFJBacks, and the whole response in
                // GetTaskDetail.
                string respStr = Jayrock.Json.Conversion.JsonConvert.ExportToString(response);
                var jobj = Jayrock.Json.Conversion.JsonConvert.Import(respStr) as Jayrock.Json.JsonObject;
                if (jobj != null)
                    ret = new PBDictionary(jobj, true);
            }
            catch (Exception ex)
            {
                // Exception text overwrites any ErrMsg already stored, so only the later failure
                // is reported.
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
            return ret;
        }

        /// <summary>
        /// 获取所有往来单位信息
        /// </summary>
        /// <returns></returns>
        public IArrOfPBDictionary GetCusts(string token, ref string arg_msg)
        {
            // Created before the try block, so every path returns a list and never null.
            ArrOfPBDictionary list = new ArrOfPBDictionary();
            arg_msg = string.Empty;
            try
            {
                GetCustsRequest request = new GetCustsRequest();
                request.token = token;
                var response = _client.DoExcute<GetCustsResponse>(request);
                // On a server error the empty list is returned at once, so a partial list never
                // comes with a server message.
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return list;
                }
                // Each customer goes through the Jayrock round trip described in Login. Elements
                // that don't import as a JSON object are skipped without a message, so the result
                // can be shorter than response.custs.
                foreach (var cust in response.custs)
                {
                    string jsonstr = Jayrock.Json.Conversion.JsonConvert.ExportToString(cust);
                    var jobj = Jayrock.Json.Conversion.JsonConvert.Import(jsonstr) as Jayrock.Json.JsonObject;
                    if (jobj != null)
                        list.Add(new PBDictionary(jobj, true));
                }
            }
            catch (Exception ex)
            {
                // If an exception interrupts the loop, the entries converted so far stay in the
                // list and are returned together with the message.
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
            return list;
        }

        public bool AddCusts(string token, IArrOfPBDictionary custs, ref string arg_msg)
        {
            try
            {
                AddCustsRequest request = new AddCustsRequest();
                request.token = token;
                request.custs = new List<Cust>();
                // Only the concrete ArrOfPBDictionary is accepted. Null or any other
                // implementation leaves custs2 null, the foreach throws NullReferenceException,
                // and the catch returns false with that text.
                var custs2 = custs as ArrOfPBDictionary;
                // Each dictionary maps one-to-one onto a Cust. Any key missing from a dictionary
                // takes whatever GetInt or GetString yields for it.
                foreach (IPBDictionary dict in custs2)
                {
                    request.custs.Add(new Cust()
                        {
                            cusid = dict.GetInt("cusid"),
                            cuscode = dict.GetString("cuscode"),
                            cusname = dict.GetString("cusname"),
                            simplename = dict.GetString("simplename"),
                            custype = dict.GetString("custype"),
                            tele = dict.GetString("tele"),
                            address = dict.GetString("address"),
                            freight = dict.GetString("freight"),
                            freight_tele = dict.GetString("freight_tele"),
                            precode = dict.GetString("precode"),
                            usercode = dict.GetString("usercode"),
                            psw = dict.GetString("psw")
                        });
                }
                // All customers travel in one request. True means only that the server reported no
                // ErrMsg.
                var response = _client.DoExcute<AddCustsResponse>(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 获取往来单位用户
        /// </summary>
        /// <param name="token"></param>
        /// <param name="cusid"></param>
        /// <param name="arg_msg"></param>
        /// <returns></returns>
        public IArrOfPBDictionary GetUsers(string token, int cusid, ref string arg_msg)
        {
            ArrOfPBDictionary list = new ArrOfPBDictionary();
            arg_msg = string.Empty;
            try
            {
                GetUsersRequest request = new GetUsersRequest();
                request.token = token;
                // cusid selects the customer whose users are listed.
                request.cusid = cusid;
                var response = _client.DoExcute<GetUsersResponse>(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return list;
                }
                // Each user is converted with the same round trip and skip rule as in GetCusts.
                foreach (var f in response.users)
                {
                    string jsonstr = Jayrock.Json.Conversion.JsonConvert.ExportToString(f);
                    var jobj = Jayrock.Json.Conversion.JsonConvert.Import(jsonstr) as Jayrock.Json.JsonObject;
                    if (jobj != null)
                        list.Add(new PBDictionary(jobj, true));
                }
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
            return list;
        }

        /// <summary>
        /// 获取订单列表
        /// </summary>
        /// <param name="reqparms"></param>
        /// <param name="arg_msg"></param>
        /// <returns></returns>
        public IArrOfPBDictionary GetTasks(IPBDictionary reqparms, ref string arg_msg)
        {
            ArrOfPBDictionary list = new ArrOfPBDictionary();
            arg_msg = string.Empty;
            try
            {
                GetTasksRequest request = new GetTasksRequest();
                // Filter and paging values are copied as read. No range, date-order or page checks
                // are made here, so the server receives exactly what the dictionary holds.
                request.token = reqparms.GetString("token");
                request.status = reqparms.GetInt("status");
                request.querystr = reqparms.GetString("querystr");
                request.cusid = reqparms.GetInt("cusid");
                request.begin = reqparms.GetDateTime("begin");
                request.end = reqparms.GetDateTime("end");
                request.pagesize = reqparms.GetInt("pagesize");
                request.pagenum = reqparms.GetInt("pagenum");
                request.erpuser = reqparms.GetString("erpuser");
                request.sys_mtrltypestr = reqparms.GetString("sys_mtrltypestr");
                var response = _client.DoExcute<GetTasksResponse>(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return list;
                }
                // Each order goes through the Jayrock round trip into its own dictionary.
                // Non-object results are skipped.
                foreach (Task t in response.tasks)
                {
                    string jsonstr = Jayrock.Json.Conversion.JsonConvert.ExportToString(t);
                    var jobj = Jayrock.Json.Conversion.JsonConvert.Import(jsonstr) as Jayrock.Json.JsonObject;
                    if (jobj != null)
                        list.Add(new PBDictionary(jobj, true));
                }
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
            return list;
        }

        /// <summary>
        /// 获取订单数量
        /// </summary>
        /// <param name="arg_msg"></param>
        /// <returns></returns>
        public IPBDictionary GetTaskCount(string token, ref string arg_msg)
        {
            try
            {
                GetTaskCountRequest request = new GetTaskCountRequest();
                request.token = token;
                var response = _client.DoExcute<GetTaskCountResponse>(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return new PBDictionary();
                }
                PBDictionary dict = new PBDictionary();
                // Flattens the count array into numbered keys. Example: cnt = [3, 0, 7] gives
                // cnt0=3, cnt1=0 and cnt2=7. An empty array gives an empty dictionary, the same
                // shape as the error paths, so arg_msg is what tells them apart.
                for (int i = 0; i < response.cnt.Length; i++)
                {
                    dict.SetInt("cnt" + i, response.cnt[i]);
                }
                return dict;
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
                return new PBDictionary();
            }
        }

        /// <summary>
        /// 获取一个订单的新tid
        /// </summary>
        /// <returns>new tid</returns>
        public string GetNewTid(string token, ref string arg_msg)
        {
            try
            {
                GetNewTidRequest request = new GetNewTidRequest();
                request.token = token;
                var response = _client.DoExcute<GetNewTidResponse>(request);
                // A server error returns an empty string and puts the text in arg_msg. On success
                // arg_msg is not written.
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return string.Empty;
                }
                return response.tid;
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
                return string.Empty;
            }
        }

        /// <summary>
        /// 添加一个订单
        /// </summary>
        /// <param name="task">订单表头信息</param>
        /// <param name="fjs">订单附件信息[path是磁盘物理文件路径]</param>
        public void AddTask(IPBDictionary task, IArrOfPBDictionary fjs, ref string arg_msg)
        {
            // Synchronous entry point. It passes no jdt, so DoExcute runs without one.
            AddTaskInternal(task, fjs, ref arg_msg);
        }

        /// <summary>
        /// Shared by AddTask and AddTaskAsync. jdt is null on the synchronous path and comes from
        /// FileMngForm.AddTask's callback on the queued path; it is only handed on to DoExcute.
        /// </summary>
        private void AddTaskInternal(IPBDictionary task, IArrOfPBDictionary fjs, ref string arg_msg, IJdt jdt = null)
        {
            try
            {
                AddTaskRequest request = new AddTaskRequest();
                // The header fields come from the task dictionary, including the token, which
                // travels inside it rather than as a separate argument.
                request.token = task.GetString("token");
                request.taskid = task.GetInt("taskid");
                request.tid = task.GetString("tid");
                request.cus_rep = task.GetString("cus_rep");
                request.cus_tele = task.GetString("cus_tele");
                request.cus_address = task.GetString("cus_address");
                request.freight = task.GetString("freight");
                request.freight_tele = task.GetString("freight_tele");
                request.buyer_name = task.GetString("buyer_name");
                request.buyer_tele = task.GetString("buyer_tele");
                request.requiredate = task.GetDateTime("requiredate");
                request.temp1 = task.GetString("temp1");
                request.temp2 = task.GetString("temp2");
                request.temp3 = task.GetString("temp3");
                request.temp4 = task.GetString("temp4");
                request.temp5 = task.GetString("temp5");
                request.temp6 = task.GetString("temp6");
                request.confirm = task.GetInt("confirm");

                request.fjs = new List<TaskFJ>();
                // Only a concrete ArrOfPBDictionary passes this cast; null or any other
                // implementation becomes null here.
                var fjs2 = fjs as ArrOfPBDictionary;
                // This check runs after the header is built but before any file is read. A null or
                // unsupported fjs therefore returns with a message and sends nothing.
                if (fjs2 == null)
                {
                    arg_msg = "fjs不能为null";
                    return;
                }
                // Attachments are handled in order, and the method returns at the first missing
                // file without sending anything. Example: with paths a.pdf, missing.dwg and c.pdf,
                // a.pdf is read, then the method returns naming missing.dwg, and c.pdf is never
                // opened.
                foreach (IPBDictionary f in fjs2)
                {
                    TaskFJ fj = new TaskFJ()
                    {
                        printid = f.GetInt("printid"),
                        mxcode = f.GetString("mxcode"),
                        price_ls = Convert.ToDecimal(f.GetDouble("price_ls")),
                        mtrltype = f.GetString("mtrltype"),
                        fjdscrp = f.GetString("fjdscrp")
                    };
                    string path = f.GetString("path");
                    // path comes from the entry's "path" key and must name a file on the local
                    // disk. Only its existence is checked.
                    if (!File.Exists(path))
                    {
                        arg_msg = "文件不存在" + path;
                        return;
                    }
                    // Each file is loaded whole into one byte array sized from the stream length.
                    // The request therefore holds the combined size of all attachments in memory.
                    using (FileStream fs = File.OpenRead(path))
                    {
                        var data = new byte[fs.Length];
                        fs.Read(data, 0, data.Length);
                        fj.fjdata = data;
                    }
                    // Only the file name, without its directory, is sent as fjname.
                    fj.fjname = System.IO.Path.GetFileName(path);
                    request.fjs.Add(fj);
                }

                // This is the only network call. On success arg_msg is not written, so the fresh
                // empty msg that AddTaskAsync passes stays empty and signals success.
                var response = _client.DoExcute<AddTaskResponse>(request, jdt);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return;
                }
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
        }

        public void AddTaskAsync(IPBDictionary task, IArrOfPBDictionary fjs, ref string arg_msg)
        {
            try
            {
                // tid is read before queueing because it labels both the job title and the result
                // messages.
                string tid = task.GetString("tid");
                string title = string.Format("正在上传订单:{0}", tid);
                // The lambda holds references to the caller's task and fjs objects, not snapshots
                // of them. arg_msg receives only what FileMngForm.AddTask itself reports when
                // queueing the job.
                FileMngForm.AddTask(title, (jdt) =>
                {
                    try
                    {
                        // A ref parameter can't be used inside a lambda, so the job works with its
                        // own msg and reports the outcome through a message box instead of
                        // arg_msg.
                        string msg = string.Empty;
                        AddTaskInternal(task, fjs, ref msg, jdt);
                        if (!string.IsNullOrEmpty(msg))
                            System.Windows.Forms.MessageBox.Show(string.Format("订单{0}上传失败,{1}", tid, msg));
                        else
                            System.Windows.Forms.MessageBox.Show(string.Format("订单{0}上传成功", tid));
                    }
                    catch (Exception ex)
                    {
                        // AddTaskInternal already catches its own exceptions. Anything that still
                        // escapes, for example from the success box, is shown as a failure for
                        // this tid.
                        System.Windows.Forms.MessageBox.Show(string.Format("订单{0}上传失败,{1}", tid, ex.ToString()));
                    }
                }, ref arg_msg);
            }
            catch (Exception ex)
            {
                // Only failures while reading tid or queueing the job reach this catch.
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
        }

        /// <summary>
        /// 修改密码
        /// </summary>
        /// <param name="parms"></param>
        /// <param name="arg_msg"></param>
        public void ModPsw(IPBDictionary parms, ref string arg_msg)
        {
            arg_msg = string.Empty;
            try
            {
                ModPswRequest request = new ModPswRequest();
                request.token = parms.GetString("token");
                // Old and new passwords are passed through unchanged. Any check on them is left to
                // the server.
                request.oldpsw = parms.GetString("oldpsw");
                request.newpsw = parms.GetString("newpsw");
                var response = _client.DoExcute<ModPswResponse>(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return;
                }
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
        }

        /// <summary>
        /// 获取一个订单的附件列表
        /// </summary>
        /// <param name="parms"></param>
        /// <returns></returns>
        public IArrOfPBDictionary GetTaskFJs(IPBDictionary parms, ref string arg_msg)
        {
            ArrOfPBDictionary list = new ArrOfPBDictionary();
            try
            {
                GetTaskFJsRequest request = new GetTaskFJsRequest();
                request.token = parms.GetString("token");
                // taskid selects the order whose attachment list is returned. Entries are
                // converted as in GetCusts.
                request.taskid = parms.GetInt("taskid");

                var response = _client.DoExcute<GetTaskFJsResponse>(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return list;
                }
                foreach (var f in response.fjs)
                {
                    string jsonstr = Jayrock.Json.Conversion.JsonConvert.ExportToString(f);
                    var jobj = Jayrock.Json.Conversion.JsonConvert.Import(jsonstr) as Jayrock.Json.JsonObject;
                    if (jobj != null)
                        list.Add(new PBDictionary(jobj, true));
                }

            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
            return list;
        }

        public void GetFjData(IPBDictionary parms, ref string arg_msg)
        {
            // Synchronous download with no jdt. The "filename" key in parms is the local
            // destination.
            GetFjDataInternal(parms, ref arg_msg);
        }

        private void GetFjDataInternal(IPBDictionary parms, ref string arg_msg, IJdt jdt = null)
        {
            try
            {
                GetFjDataRequest request = new GetFjDataRequest();
                request.token = parms.GetString("token");
                request.taskid = parms.GetInt("taskid");
                request.printid = parms.GetInt("printid");
                request.erpuser = parms.GetString("erpuser");
                // erpuser is sent along with taskid and printid, which identify the attachment.
                // GetFjBackDataInternal sends no erpuser.
                var response = _client.DoExcute<GetFjDataResponse>(request, jdt);
                // On a server error the method returns before touching the file system, so no
                // destination file is created.
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return;
                }
                // filename is the caller-chosen destination. File.Create creates the file or
                // truncates an existing one, and the whole of response.data is written in one
                // call.
                string filename = parms.GetString("filename");
                using (FileStream fs = File.Create(filename))
                {
                    fs.Write(response.data, 0, response.data.Length);
                }
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
        }

        public void GetFjDataAsync(IPBDictionary parms, ref string arg_msg)
        {
            try
            {
                // Cleared before queueing, so after a successful queue it stays empty. Download
                // results never come back through it.
                arg_msg = string.Empty;
                // The same filename serves as the job title and as the download destination.
                string filename = parms.GetString("filename");
                FileMngForm.AddTask(filename, (jdt2) =>
                {
                    string msg = string.Empty;
                    GetFjDataInternal(parms, ref msg, jdt2);
                    // A download error is turned into an exception thrown out of the job callback.
                    // Unlike AddTaskAsync, no message box is shown here.
                    if (!string.IsNullOrEmpty(msg))
                        throw new Exception(msg);
                }, ref arg_msg);
            }
            catch (Exception ex)
            {
                // Only queueing failures reach this catch, and nothing is written to Trace.
                arg_msg = ex.ToString();
            }
        }

        /// <summary>
        /// 获取附件打开
        /// </summary>
        /// <param name="parms"></param>
        /// <param name="arg_msg"></param>
        public void OpenFjDataAsync(IPBDictionary parms, ref string arg_msg)
        {
            try
            {
                arg_msg = string.Empty;
                string filename = parms.GetString("filename");
                FileMngForm.AddTask(filename, (jdt) =>
                {
                    string msg = string.Empty;
                    // The download runs first. A download failure throws here, outside the inner
                    // try block, so the Explorer fallback applies only to problems with opening
                    // the file.
                    GetFjDataInternal(parms, ref msg, jdt);
                    if (!string.IsNullOrEmpty(msg))
                        throw new Exception(msg);
                    try
                    {
                        LJCom.FileHelper helper = new LJCom.FileHelper();
                        // A false result from OpenFile is turned into an exception, so a reported
                        // failure and a thrown one take the same fallback.
                        if (!helper.OpenFile(filename, ref msg))
                            throw new Exception(msg);
                    }
                    catch (Exception openEx)
                    {
                        Trace.Write(openEx.ToString());
                        // Fallback: the failure is logged and Explorer is started with
                        // /e,/select,"filename", which shows the downloaded file selected in a
                        // folder window. The quotes keep a path containing spaces together as one
                        // argument.
                        Process.Start(@"C:\Windows\explorer.exe", "/e,/select,\"" + filename + "\"");
                    }
                }, ref arg_msg);
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
            }
        }

        /// <summary>
        /// 获取附件编辑
        /// </summary>
        /// <param name="parms"></param>
        /// <param name="arg_msg"></param>
        public void EditFjDataAsync(IPBDictionary parms, ref string arg_msg)
        {
            try
            {
                arg_msg = string.Empty;
                string filename = parms.GetString("filename");
                FileMngForm.AddTask(filename, (jdt) =>
                {
                    string msg = string.Empty;
                    // The file must be downloaded before it can be edited. A download error ends
                    // the job with an exception before the editor is involved.
                    GetFjDataInternal(parms, ref msg, jdt);
                    if (!string.IsNullOrEmpty(msg))
                        throw new Exception(msg);

                    LJCom.FileHelper helper = new LJCom.FileHelper();
                    bool isedited = false;
                    // EditFile reports through isedited whether the file changed. A false return
                    // becomes an exception and skips the upload question.
                    if (!helper.EditFile(filename, ref isedited, ref msg))
                        throw new Exception(msg);

                    // Nothing is uploaded unless the file changed and the user answers Yes. Yes is
                    // the default button, so pressing Enter uploads.
                    if (isedited)
                    {
                        if (System.Windows.Forms.MessageBox.Show("文件被修改是否要提交上传?", "提问", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
                        {
                            msg = string.Empty;
                            // SaveFJ reuses the same parms, so the token, taskid, printid and
                            // filename that identified the download also identify the upload. msg
                            // is cleared first because EditFile may have written into it.
                            SaveFJ(parms, ref msg);
                            if (!string.IsNullOrEmpty(msg))
                                throw new Exception(msg);
                        }
                    }
                }, ref arg_msg);
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
            }
        }

        /// <summary>
        /// 订单标记-后台线程上传
        /// </summary>
        /// <param name="parms"></param>
        /// <param name="arg_msg"></param>
        public void TaskBJAsync(IPBDictionary parms, ref string arg_msg)
        {
            try
            {
                // Mirrors AddTaskAsync with TaskBJInternal as the work. The tid names the job and
                // the result boxes.
                string tid = parms.GetString("tid");
                string title = string.Format("正在上传订单:{0}", tid);
                FileMngForm.AddTask(title, (jdt) =>
                {
                    try
                    {
                        string msg = string.Empty;
                        // The job's own msg carries the result, because the caller's ref arg_msg
                        // can't be captured in the lambda.
                        TaskBJInternal(parms, ref msg, jdt);
                        if (!string.IsNullOrEmpty(msg))
                            System.Windows.Forms.MessageBox.Show(string.Format("订单{0}上传失败,{1}", tid, msg));
                        else
                            System.Windows.Forms.MessageBox.Show(string.Format("订单{0}上传成功", tid));
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(string.Format("订单{0}上传失败,{1}", tid, ex.ToString()));
                    }
                }, ref arg_msg);
            }
            catch (Exception ex)
            {
                // Only failures while reading tid or queueing the job land here.
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
        }

        /// <summary>
        /// 订单标记
        /// </summary>
        /// <param name="parms"></param>
        /// <param name="arg_msg"></param>
        public void TaskBJ(IPBDictionary parms, ref string arg_msg)
        {
            // Synchronous path with no jdt. Its result arrives in arg_msg directly.
            TaskBJInternal(parms, ref arg_msg);
        }

        private void TaskBJInternal(IPBDictionary parms, ref string arg_msg, IJdt jdt = null)
        {
            try
            {
                // Cleared at the start, so on success the caller sees an empty arg_msg.
                arg_msg = string.Empty;
                TaskBJRequest request = new TaskBJRequest();
                request.token = parms.GetString("token");
                request.taskid = parms.GetInt("taskid");
                request.price_emp = parms.GetString("price_emp");
                // replyrqdate is mandatory. When GetDateTime yields no value, .Value throws and
                // the catch reports it before any request is built further or sent.
                request.replyrqdate = parms.GetDateTime("replyrqdate").Value;
                request.replydscrp = parms.GetString("replydscrp");

                // fjs is required and must be a concrete ArrOfPBDictionary. Otherwise the method
                // returns with a message and sends nothing.
                var fjs = parms.GetArrOfPBDictionary("fjs") as ArrOfPBDictionary;
                if (fjs == null)
                {
                    arg_msg = "没有参数fjs";
                    return;
                }
                request.fjs = new List<TaskFJ>();
                // Each fjs entry contributes only printid and price_jm. The other TaskFJ members
                // stay at their defaults.
                foreach (IPBDictionary f in fjs)
                {
                    request.fjs.Add(new TaskFJ()
                    {
                        printid = f.GetInt("printid"),
                        price_jm = Convert.ToDecimal(f.GetDouble("price_jm"))
                    });
                }

                // fjbacks is optional. When it is absent, request.fjbacks is never assigned and
                // the request goes out with whatever default that member has.
                var fjbacks = parms.GetArrOfPBDictionary("fjbacks") as ArrOfPBDictionary;
                if (fjbacks != null)
                {
                    request.fjbacks = new List<TaskFJBack>();
                    foreach (IPBDictionary f in fjbacks)
                    {
                        TaskFJBack fj = new TaskFJBack();
                        var path = f.GetString("filepath");
                        string fjname = f.GetString("fjname");
                        int taskid = f.GetInt("taskid");
                        int printid = f.GetInt("printid");

                        // Each returned file is handled by one of three cases. An empty filepath
                        // with taskid > 0 is sent without data as an already stored file. An empty
                        // filepath with taskid <= 0 aborts and asks the user to choose the file
                        // again. A non-empty filepath must exist and is read whole. Example:
                        // {filepath:"", taskid:12} is sent with fjdata unset, while {filepath:"",
                        // taskid:0} stops the whole call.
                        if (string.IsNullOrEmpty(path))
                        {
                            if (taskid <= 0)
                            {
                                arg_msg = "请重新选择文件" + fjname;
                                return;
                            }
                        }
                        else
                        {
                            // A missing file aborts the whole call, and the message names fjname
                            // rather than the path.
                            if (!File.Exists(path))
                            {
                                arg_msg = "文件不存在" + fjname;
                                return;
                            }
                            // The file is read whole into fjdata, as in AddTaskInternal.
                            using (FileStream fs = File.OpenRead(path))
                            {
                                var data = new byte[fs.Length];
                                fs.Read(data, 0, data.Length);
                                fj.fjdata = data;
                            }
                        }

                        // fjname comes from the dictionary even when a path is given, so the
                        // server sees the caller-supplied name rather than the file's own name,
                        // unlike in AddTaskInternal.
                        fj.fjname = fjname;
                        fj.fjdscrp = f.GetString("fjdscrp");
                        fj.withprice = f.GetInt("withprice");
                        fj.taskid = taskid;
                        fj.printid = printid;
                        request.fjbacks.Add(fj);
                    }
                }

                // One request carries the header, the attachment prices and any returned files.
                // jdt is forwarded as in AddTaskInternal.
                var response = _client.DoExcute<TaskBJResponse>(request, jdt);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                    arg_msg = response.ErrMsg;
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
        }

        /// <summary>
        /// 订单退回修改
        /// </summary>
        /// <param name="parms"></param>
        /// <param name="arg_msg"></param>
        public void TaskTH(IPBDictionary parms, ref string arg_msg)
        {
            try
            {
                arg_msg = string.Empty;
                TaskTHRequest request = new TaskTHRequest();
                request.token = parms.GetString("token");
                request.taskid = parms.GetInt("taskid");
                request.price_emp = parms.GetString("price_emp");
                request.replydscrp = parms.GetString("replydscrp");

                // Local rule: a return without a reply description is refused before the server is
                // contacted.
                if (string.IsNullOrEmpty(request.replydscrp))
                {
                    arg_msg = "退回必须填写退回意见";
                    return;
                }

                var response = _client.DoExcute<TaskTHResponse>(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                    arg_msg = response.ErrMsg;
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
        }

        /// <summary>
        /// 审核订单，转为生产订单
        /// </summary>
        /// <param name="parms"></param>
        /// <param name="arg_msg"></param>
        public void TaskAudit(IPBDictionary parms, ref string arg_msg)
        {
            try
            {
                arg_msg = string.Empty;
                TaskAuditRequest request = new TaskAuditRequest();
                request.token = parms.GetString("token");
                // Only token and taskid are sent. arg_msg stays empty on success.
                request.taskid = parms.GetInt("taskid");

                var response = _client.DoExcute<TaskAuditResponse>(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                    arg_msg = response.ErrMsg;
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
        }

        /// <summary>
        /// 更新资料单订单号
        /// </summary>
        /// <param name="parms"></param>
        /// <param name="arg_msg"></param>
        public void UpdateTaskcode(IPBDictionary parms, ref string arg_msg)
        {
            try
            {
                arg_msg = string.Empty;
                UpdateTaskcodeRequest request = new UpdateTaskcodeRequest();
                request.token = parms.GetString("token");
                request.taskid = parms.GetInt("taskid");
                // taskcode and opemp are sent as given. An empty taskcode is not rejected here.
                request.taskcode = parms.GetString("taskcode");
                request.opemp = parms.GetString("opemp");

                var response = _client.DoExcute<UpdateTaskcodeResponse>(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                    arg_msg = response.ErrMsg;
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
        }

        public void UpdateTaskrelcodeByTaskcode(IPBDictionary parms, ref string arg_msg)
        {
            try
            {
                arg_msg = string.Empty;
                UpdateTaskrelcodeByTaskcodeRequest request = new UpdateTaskrelcodeByTaskcodeRequest();
                request.token = parms.GetString("token");
                request.opemp = parms.GetString("opemp");

                // The "Tasks" array is converted by the shared ljparser into List<Task>. A
                // conversion failure lands in the catch before anything is sent.
                request.Tasks = ljparser.JsonParse<List<Task>>(parms.GetArrOfPBDictionary("Tasks"));

                var response = _client.DoExcute<UpdateTaskrelcodeByTaskcodeResponse>(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                    arg_msg = response.ErrMsg;
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
        }

        public void UploadTaskCube(IPBDictionary parms, ref string arg_msg)
        {
            // Cleared outside the try block, so it is empty on success even if building the
            // request fails early.
            arg_msg = string.Empty;
            try
            {
                // cubes is read as a PBArray, not an ArrOfPBDictionary, and converted by ljparser
                // inside the initializer. A conversion error reaches the catch before any request
                // is sent.
                UploadTaskCubeRequest request = new UploadTaskCubeRequest()
                {
                    token = parms.GetString("token"),
                    opemp = parms.GetString("opemp"),
                    taskid = parms.GetInt("taskid"),
                    cubes = ljparser.JsonParse<List<TaskCube>>(parms.GetPBArray("cubes"))
                };
                var response = _client.DoExcute<UploadTaskCubeResponse>(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                    arg_msg = response.ErrMsg;
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
        }

        /// <summary>
        /// 获取账套默认物料
        /// </summary>
        /// <param name="token"></param>
        /// <param name="arg_msg"></param>
        /// <returns></returns>
        public IArrOfPBDictionary GetMtrltypes(string token, ref string arg_msg)
        {
            ArrOfPBDictionary list = new ArrOfPBDictionary();
            try
            {
                arg_msg = string.Empty;
                GetMtrltypesRequest request = new GetMtrltypesRequest();
                request.token = token;

                // Only the token is sent. The list comes back as the server's default material
                // types for the account set.
                var response = _client.DoExcute<GetMtrltypesResponse>(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return list;
                }
                // Each type is converted with the Jayrock round trip. Non-object results are
                // skipped.
                foreach (var f in response.mtrltypes)
                {
                    string jsonstr = Jayrock.Json.Conversion.JsonConvert.ExportToString(f);
                    var jobj = Jayrock.Json.Conversion.JsonConvert.Import(jsonstr) as Jayrock.Json.JsonObject;
                    if (jobj != null)
                        list.Add(new PBDictionary(jobj, true));
                }
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
            return list;
        }

        public void ResetMtrltypes(IPBDictionary parms, ref string arg_msg)
        {
            try
            {
                arg_msg = string.Empty;
                ResetMtrltypesRequest request = new ResetMtrltypesRequest();
                request.token = parms.GetString("token");
                request.mtrltypes = new List<Mtrltype>();

                // The local named custs holds the "mtrltypes" array.
                var custs = parms.GetArrOfPBDictionary("mtrltypes") as ArrOfPBDictionary;
                // Both null and empty are rejected, so a reset request always carries at least one
                // entry.
                if (custs == null || custs.Count == 0)
                {
                    arg_msg = "参数mtrltypes不能为空";
                    return;
                }
                // Six fields per type are copied. Any other Mtrltype member is left at its
                // default.
                foreach (IPBDictionary f in custs)
                {
                    request.mtrltypes.Add(new Mtrltype()
                    {
                        typename = f.GetString("typename"),
                        mtrlid = f.GetInt("mtrlid"),
                        inuse = f.GetInt("inuse"),
                        mtrltypeid = f.GetInt("mtrltypeid"),
                        ifpackpro = f.GetInt("ifpackpro"),
                        outtype = f.GetInt("outtype")
                    });
                }
                var response = _client.DoExcute<ResetMtrltypesResponse>(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                    arg_msg = response.ErrMsg;
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
        }
        /// <summary>
        /// 获取订单明细
        /// </summary>
        /// <returns></returns>
        public IPBDictionary GetTaskDetail(IPBDictionary parms, ref string arg_msg)
        {
            PBDictionary dict = new PBDictionary();
            try
            {
                GetTaskDetailRequest request = new GetTaskDetailRequest();
                request.token = parms.GetString("token");
                request.taskid = parms.GetInt("taskid");
                // taskid selects the order. On a server error the empty dictionary is returned.
                var response = _client.DoExcute<GetTaskDetailResponse>(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return dict;
                }

                // The whole response, not a single member, is turned into the returned dictionary
                // by the Jayrock round trip.
                string jsonstr = Jayrock.Json.Conversion.JsonConvert.ExportToString(response);
                var jobj = Jayrock.Json.Conversion.JsonConvert.Import(jsonstr) as Jayrock.Json.JsonObject;
                if (jobj != null)
                    dict = new PBDictionary(jobj, true);
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
            return dict;
        }

        /// <summary>
        /// 获取打印文件返回
        /// </summary>
        /// <param name="parms"></param>
        /// <param name="arg_msg"></param>
        public void GetFjBackData(IPBDictionary parms, ref string arg_msg)
        {
            // Synchronous download of a returned file to parms "filename", with no jdt.
            GetFjBackDataInternal(parms, ref arg_msg);
        }

        private void GetFjBackDataInternal(IPBDictionary parms, ref string arg_msg, TelteVel.Jdt.IJdt jdt = null)
        {
            try
            {
                GetFjBackDataRequest request = new GetFjBackDataRequest();
                request.token = parms.GetString("token");
                request.taskid = parms.GetInt("taskid");
                request.printid = parms.GetInt("printid");
                // Same flow as GetFjDataInternal, but for returned files and without an erpuser
                // key.
                var response = _client.DoExcute<GetFjBackDataResponse>(request, jdt);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return;
                }
                string filename = parms.GetString("filename");
                // Creates the file or truncates an existing one at the caller's path, and writes
                // the bytes only after the server reports no error.
                using (FileStream fs = File.Create(filename))
                {
                    fs.Write(response.data, 0, response.data.Length);
                }
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
        }

        public void GetFjBackDataAsync(IPBDictionary parms, ref string arg_msg)
        {
            try
            {
                arg_msg = string.Empty;
                string filename = parms.GetString("filename");
                FileMngForm.AddTask(filename, (jdt2) =>
                {
                    string msg = string.Empty;
                    // Errors become an exception thrown from the job, as in GetFjDataAsync.
                    GetFjBackDataInternal(parms, ref msg, jdt2);
                    if (!string.IsNullOrEmpty(msg))
                        throw new Exception(msg);
                }, ref arg_msg);
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
            }
        }

        /// <summary>
        /// 获取附件返回文件打开
        /// </summary>
        /// <param name="parms"></param>
        /// <param name="arg_msg"></param>
        public void OpenFjBackDataAsync(IPBDictionary parms, ref string arg_msg)
        {
            try
            {
                arg_msg = string.Empty;
                string filename = parms.GetString("filename");
                FileMngForm.AddTask(filename, (jdt) =>
                {
                    string msg = string.Empty;
                    // The download runs first and its failure is not covered by the Explorer
                    // fallback below, as in OpenFjDataAsync.
                    GetFjBackDataInternal(parms, ref msg, jdt);
                    if (!string.IsNullOrEmpty(msg))
                        throw new Exception(msg);
                    try
                    {
                        LJCom.FileHelper helper = new LJCom.FileHelper();
                        if (!helper.OpenFile(filename, ref msg))
                            throw new Exception(msg);
                    }
                    catch (Exception openEx)
                    {
                        Trace.Write(openEx.ToString());
                        // If opening fails, the failure is logged and Explorer shows the
                        // downloaded file selected.
                        Process.Start(@"C:\Windows\explorer.exe", "/e,/select,\"" + filename + "\"");
                    }
                }, ref arg_msg);
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
            }
        }

        /// <summary>
        /// 获取附件返回文件编辑
        /// </summary>
        /// <param name="parms"></param>
        /// <param name="arg_msg"></param>
        public void EditFjBackDataAsync(IPBDictionary parms, ref string arg_msg)
        {
            try
            {
                arg_msg = string.Empty;
                string filename = parms.GetString("filename");
                FileMngForm.AddTask(filename, (jdt) =>
                {
                    string msg = string.Empty;
                    GetFjBackDataInternal(parms, ref msg, jdt);
                    if (!string.IsNullOrEmpty(msg))
                        throw new Exception(msg);

                    LJCom.FileHelper helper = new LJCom.FileHelper();
                    bool isedited = false;
                    // isedited tells whether the returned file changed. A false return from
                    // EditFile becomes an exception.
                    if (!helper.EditFile(filename, ref isedited, ref msg))
                        throw new Exception(msg);

                    if (isedited)
                    {
                        if (System.Windows.Forms.MessageBox.Show("文件被修改是否要提交上传?", "提问", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
                        {
                            msg = string.Empty;
                            // SaveFJBack, not SaveFJ, uploads the edited file, so it goes back to
                            // the same returned-file slot identified by taskid and printid in
                            // parms.
                            SaveFJBack(parms, ref msg);
                            if (!string.IsNullOrEmpty(msg))
                                throw new Exception(msg);
                        }
                    }

                }, ref arg_msg);
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
            }
        }

        public IArrOfPBDictionary GetTaskFJBacks(IPBDictionary parms, ref string arg_msg)
        {
            ArrOfPBDictionary list = new ArrOfPBDictionary();
            try
            {
                GetTaskFJBacksRequest request = new GetTaskFJBacksRequest();
                request.token = parms.GetString("token");
                request.taskid = parms.GetInt("taskid");

                // Lists the returned files for taskid. Each one is converted as in GetCusts.
                var response = _client.DoExcute<GetTaskFJBacksResponse>(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return list;
                }
                foreach (var f in response.fjbacks)
                {
                    string jsonstr = Jayrock.Json.Conversion.JsonConvert.ExportToString(f);
                    var jobj = Jayrock.Json.Conversion.JsonConvert.Import(jsonstr) as Jayrock.Json.JsonObject;
                    if (jobj != null)
                        list.Add(new PBDictionary(jobj, true));
                }

            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
            return list;
        }

        public void SetTaskMxInfo(IPBDictionary parms, ref string arg_msg)
        {
            try
            {
                // Cleared first, so a successful call leaves it empty.
                arg_msg = string.Empty;
                var request = new SetTaskMxInfoRequest();
                request.token = parms.GetString("token");
                request.taskid = parms.GetInt("taskid");
                request.taskcode = parms.GetString("taskcode");
                request.relcode = parms.GetString("relcode");

                // The three arrays are checked in a fixed order: orders, wkps, barcodes. The first
                // one missing names the message, and nothing is built or sent.
                var orders = parms.GetArrOfPBDictionary("orders") as ArrOfPBDictionary;
                if (orders == null)
                {
                    arg_msg = "没有参数orders";
                    return;
                }
                var wkps = parms.GetArrOfPBDictionary("wkps") as ArrOfPBDictionary;
                if (wkps == null)
                {
                    arg_msg = "没有参数wkps";
                    return;
                }
                var barcodes = parms.GetArrOfPBDictionary("barcodes") as ArrOfPBDictionary;
                if (barcodes == null)
                {
                    arg_msg = "没有参数barcodes";
                    return;
                }

                // Each order row is copied field by field. Quantities read as double are converted
                // to decimal.
                request.orders = new List<TaskOrder>();
                foreach (IPBDictionary dict in orders)
                {
                    // Each row's taskid is forced to the header taskid, so the rows always belong
                    // to the task being set, whatever the row dictionaries hold.
                    request.orders.Add(new TaskOrder()
                    {
                        taskid = request.taskid,
                        orderid = dict.GetInt("orderid"),
                        scid = dict.GetInt("scid"),
                        ordercode = dict.GetString("ordercode"),
                        pordercode = dict.GetString("pordercode"),
                        status = dict.GetInt("status"),
                        mtrlcode = dict.GetString("mtrlcode"),
                        mtrlname = dict.GetString("mtrlname"),
                        mtrlmode = dict.GetString("mtrlmode"),
                        ifpack = dict.GetInt("ifpack"),
                        orderqty = Convert.ToDecimal(dict.GetDouble("orderqty")),
                        acmpqty = Convert.ToDecimal(dict.GetDouble("acmpqty")),
                        ifpban = dict.GetInt("ifpban"),
                        ifupban = dict.GetInt("ifupban"),
                        ifqiban = dict.GetInt("ifqiban"),
                        ordermtrlcode = dict.GetString("ordermtrlcode"),
                        ordermtrlname = dict.GetString("ordermtrlname"),
                        upmtrlcode = dict.GetString("upmtrlcode"),
                        upmtrlname = dict.GetString("upmtrlname")
                    });
                }

                request.wkps = new List<TaskOrderWkp>();
                foreach (IPBDictionary dict in wkps)
                {
                    // Work-process rows get the header taskid in the same way. Their dates pass
                    // through exactly as GetDateTime returns them.
                    request.wkps.Add(new TaskOrderWkp()
                    {
                        taskid = request.taskid,
                        orderid = dict.GetInt("orderid"),
                        scid = dict.GetInt("scid"),
                        wrkgrpid = dict.GetInt("wrkgrpid"),
                        owrkgrpid = dict.GetInt("owrkgrpid"),
                        wkpname = dict.GetString("wkpname"),
                        workgroupid = dict.GetInt("workgroupid"),
                        begindate = dict.GetDateTime("begindate"),
                        requiredate = dict.GetDateTime("requiredate"),
                        orderqty = Convert.ToDecimal(dict.GetDouble("orderqty")),
                        taskqty = Convert.ToDecimal(dict.GetDouble("taskqty")),
                        finishqty = Convert.ToDecimal(dict.GetDouble("finishqty")),
                        stopqty = Convert.ToDecimal(dict.GetDouble("stopqty")),
                        acceptqty = Convert.ToDecimal(dict.GetDouble("acceptqty")),
                        ordercode = dict.GetString("ordercode"),
                        mtrlcode = dict.GetString("mtrlcode"),
                        mtrlname = dict.GetString("mtrlname"),
                        mtrlmode = dict.GetString("mtrlmode"),
                        wrkgrpname = dict.GetString("wrkgrpname"),
                        owrkgrpname = dict.GetString("owrkgrpname"),
                        workgroupname = dict.GetString("workgroupname")
                    });
                }

                request.barcodes = new List<TaskOrderBarcode>();
                foreach (IPBDictionary dict in barcodes)
                {
                    // Barcode rows also take the header taskid. ifpban goes through
                    // Convert.ToInt32 after GetInt.
                    request.barcodes.Add(new TaskOrderBarcode()
                    {
                        taskid = request.taskid,
                        barcode = dict.GetString("barcode"),
                        inflag = dict.GetInt("inflag"),
                        outflag = dict.GetInt("outflag"),
                        cmgflag = dict.GetInt("cmgflag"),
                        sjflag = dict.GetInt("sjflag"),
                        ordercode = dict.GetString("ordercode"),
                        mtrlcode = dict.GetString("mtrlcode"),
                        mtrlname = dict.GetString("mtrlname"),
                        mtrlmode = dict.GetString("mtrlmode"),
                        packqty = Convert.ToDecimal(dict.GetDouble("packqty")),
                        qty = Convert.ToDecimal(dict.GetDouble("qty")),
                        ifpban = Convert.ToInt32(dict.GetInt("ifpban"))
                    });
                }

                // All three lists go in one request, so the server receives the whole detail set
                // together.
                var response = _client.DoExcute<SetTaskMxInfoResponse>(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                }
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
        }

        /// <summary>
        /// 往来单位设置
        /// </summary>
        /// <param name="parms"></param>
        /// <param name="arg_msg"></param>
        public void ModCusts(IPBDictionary parms, ref string arg_msg)
        {
            try
            {
                ModCustsRequest request = new ModCustsRequest();
                request.token = parms.GetString("token");
                request.custs = new List<Cust>();
                var custs = parms.GetArrOfPBDictionary("custs") as ArrOfPBDictionary;
                if (custs == null)
                {
                    arg_msg = "错误参数custs";
                    return;
                }
                foreach (IPBDictionary dict in custs)
                {
                    // Only cusid, precode, inuse and cusprop are sent for each customer. The other
                    // Cust members keep their defaults, unlike AddCusts, which fills the full
                    // record.
                    request.custs.Add(new Cust()
                    {
                        cusid = dict.GetInt("cusid"),
                        precode = dict.GetString("precode"),
                        inuse = dict.GetInt("inuse"),
                        cusprop = dict.GetInt("cusprop")
                    });
                }
                var response = _client.DoExcute<ModCustsResponse>(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                }
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
        }

        public void SetInware(IPBDictionary parm, ref string arg_msg)
        {
            arg_msg = string.Empty;
            try
            {
                // opdate is mandatory through .Value. A missing date fails in the catch before the
                // request is sent.
                SetInwareRequest request = new SetInwareRequest()
                {
                    token = parm.GetString("token"),
                    tid = parm.GetString("tid"),
                    opemp = parm.GetString("opemp"),
                    opdate = parm.GetDateTime("opdate").Value
                };
                var response = _client.DoExcute<SetInwareResponse>(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                }
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
        }

        public void SetOutware(IPBDictionary parms, ref string arg_msg)
        {
            try
            {
                SetOutwareRequest request = new SetOutwareRequest();
                request.token = parms.GetString("token");
                request.taskid = parms.GetInt("taskid");
                request.taskcode = parms.GetString("taskcode");
                request.relcode = parms.GetString("relcode");
                request.outwarecode = parms.GetString("outwarecode");
                // auditingdate is mandatory through .Value. The outbound code, task code and
                // relation code pass through as given.
                request.auditingdate = parms.GetDateTime("auditingdate").Value;
                request.opemp = parms.GetString("opemp");

                var response = _client.DoExcute<SetOutwareResponse>(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                }
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
        }

        public void FinishTask(IPBDictionary parms, ref string arg_msg)
        {
            try
            {
                FinishTaskRequest request = new FinishTaskRequest();
                request.token = parms.GetString("token");
                // Only token and taskid are sent.
                request.taskid = parms.GetInt("taskid");

                var response = _client.DoExcute<FinishTaskResponse>(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                }
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
        }

        public void SaveFJBack(IPBDictionary parms, ref string arg_msg)
        {
            try
            {
                arg_msg = string.Empty;
                SaveFJBackRequest request = new SaveFJBackRequest();
                request.token = parms.GetString("token");
                request.taskid = parms.GetInt("taskid");
                request.printid = parms.GetInt("printid");
                string filename = parms.GetString("filename");
                // A missing file makes File.OpenRead throw FileNotFoundException, which the catch
                // reports, and nothing is sent. Otherwise the whole file is read into fileData.
                using (FileStream fs = File.OpenRead(filename))
                {
                    var buff = new byte[fs.Length];
                    fs.Read(buff, 0, buff.Length);
                    request.fileData = buff;
                }

                // Uploads the returned file for taskid and printid. EditFjBackDataAsync calls this
                // after the user agrees.
                var response = _client.DoExcute<SaveFJBackResponse>(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                }
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
        }

        public void SaveFJ(IPBDictionary parms, ref string arg_msg)
        {
            try
            {
                arg_msg = string.Empty;
                SaveFJRequest request = new SaveFJRequest();
                request.token = parms.GetString("token");
                request.taskid = parms.GetInt("taskid");
                request.printid = parms.GetInt("printid");
                string filename = parms.GetString("filename");
                // Same flow as SaveFJ's counterpart SaveFJBack, but through SaveFJRequest for the
                // attachment identified by taskid and printid.
                using (FileStream fs = File.OpenRead(filename))
                {
                    var buff = new byte[fs.Length];
                    fs.Read(buff, 0, buff.Length);
                    request.fileData = buff;
                }

                var response = _client.DoExcute<SaveFJResponse>(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                }
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
        }

        /// <summary>
        /// 订单退回
        /// </summary>
        /// <param name="parms"></param>
        /// <param name="arg_msg"></param>
        public void TaskReturn(IPBDictionary parms, ref string arg_msg)
        {
            try
            {
                arg_msg = string.Empty;
                TaskReturnRequest request = new TaskReturnRequest();
                request.token = parms.GetString("token");
                // Only token and taskid are sent.
                request.taskid = parms.GetInt("taskid");

                var response = _client.DoExcute<TaskReturnResponse>(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                }
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
        }


        /// <summary>
        /// 保存操作员信息
        /// </summary>
        /// <param name="parms"></param>
        /// <param name="arg_msg"></param>
        public int SaveUser(IPBDictionary parms, ref string arg_msg)
        {
            try
            {
                arg_msg = string.Empty;
                // All user fields are copied as given. The userid key in parms is passed along in
                // the request.
                SaveUserRequest request = new SaveUserRequest()
                {
                    token = parms.GetString("token"),
                    userid = parms.GetInt("userid"),
                    cusid = parms.GetInt("cusid"),
                    usercode = parms.GetString("usercode"),
                    username = parms.GetString("username"),
                    tele = parms.GetString("tele"),
                    email = parms.GetString("email"),
                    qq = parms.GetString("qq"),
                    address = parms.GetString("address"),
                    inuse = parms.GetInt("inuse"),
                    usertype = parms.GetInt("usertype")
                };

                var response = _client.DoExcute<SaveUserResponse>(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return 0;
                }
                // The server's userid is returned. If it has no value, .Value throws and the catch
                // returns 0, so 0 comes back on every failure path.
                return response.userid.Value;
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
                return 0;
            }
        }

        /// <summary>
        /// 重置密码
        /// </summary>
        /// <param name="parms"></param>
        /// <param name="arg_msg"></param>
        public void ResetPsw(IPBDictionary parms, ref string arg_msg)
        {
            try
            {
                arg_msg = string.Empty;
                ResetPswRequest request = new ResetPswRequest()
                {
                    token = parms.GetString("token"),
                    userid = parms.GetInt("userid")
                };

                var response = _client.DoExcute<ResetPswResponse>(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                }
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
        }

        public void DelCust(IPBDictionary parms, ref string arg_msg)
        {
            try
            {
                arg_msg = string.Empty;
                DelCustRequest request = new DelCustRequest()
                {
                    token = parms.GetString("token"),
                    cusid = parms.GetInt("cusid")
                };

                var response = _client.DoExcute<DelCustResponse>(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                }
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
        }

        /// <summary>
        /// 删除订单
        /// </summary>
        /// <param name="parms"></param>
        /// <param name="arg_msg"></param>
        public void DelTask(IPBDictionary parms, ref string arg_msg)
        {
            try
            {
                arg_msg = string.Empty;
                // "taskids" is an array of dictionaries, each expected to hold a "taskid" key.
                var taskids = parms.GetArrOfPBDictionary("taskids");
                if (taskids == null)
                {
                    arg_msg = "请提示taskids参数";
                    return;
                }
                List<int> ids = new List<int>();
                // Only positive ids are kept. Example: entries holding 5, 0, -1 and 8 give [5, 8].
                for (int i = 0; i < taskids.Count; i++)
                {
                    int id = taskids.GetItem(i).GetInt("taskid");
                    if (id > 0)
                        ids.Add(id);
                }

                // When no positive id remains, the method returns with a message and no request is
                // sent.
                if (ids.Count == 0)
                {
                    arg_msg = "没有要删除的taskids";
                    return;
                }


                DelTaskRequest request = new DelTaskRequest();
                request.token = parms.GetString("token");
                request.taskids = ids;

                var response = _client.DoExcute<DelTaskResponse>(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                }
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
        }

        /// <summary>
        /// 自动升级
        /// </summary>
        /// <param name="arg_msg"></param>
        public bool AutoUpdate(ref string arg_msg)
        {
            try
            {
                arg_msg = string.Empty;
                // The first round trip asks for the list of program files and their MD5 hashes. No
                // token is sent.
                GetExeMd5sRequest request = new GetExeMd5sRequest();
                var response = _client.DoExcute<GetExeMd5sResponse>(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return false;
                }
                string exePath = this.BinPath;
                GetExeFilesRequest request2 = new GetExeFilesRequest();
                request2.fileNames = new List<string>();
                // GetMD5 hashes a file by path. Its string is compared with the server's by exact
                // equality, so both sides must format the hash the same way.
                MD5 md5 = new MD5();
                // FileNames and FileMD5s are parallel lists read at the same index.
                for (int i = 0; i < response.FileNames.Count; i++)
                {
                    // Each name is joined onto BinPath with a backslash and may include
                    // subfolders. FileInfo resolves the full path.
                    var fi = new FileInfo(exePath + "\\" + response.FileNames[i]);
                    // A name whose full path leaves BinPath, such as ..\other.dll, is logged and
                    // skipped.
                    if (!IsUnderDirectory(exePath, fi.FullName))
                    {
                        Trace.Write(string.Format("忽略程序目录之外的文件[{0}]", response.FileNames[i]));
                        continue;
                    }
                    // Files missing locally are always requested. Existing ones are requested only
                    // when their hash differs.
                    if (!fi.Exists)
                    {
                        request2.fileNames.Add(response.FileNames[i]);
                        continue;
                    }
                    string curMd5 = md5.GetMD5(fi.FullName);
                    if (curMd5 != response.FileMD5s[i])
                    {
                        request2.fileNames.Add(response.FileNames[i]);
                    }
                }

                // false with an empty arg_msg means nothing needs updating. false with a message
                // means failure. Only true means files were written.
                if (request2.fileNames.Count == 0)
                    return false;

                // The second round trip downloads only the selected files. fileDatas is read at
                // the same index as request2.fileNames.
                var response2 = _client.DoExcute<GetExeFilesResponse>(request2);
                if (!string.IsNullOrEmpty(response2.ErrMsg))
                {
                    arg_msg = response2.ErrMsg;
                    return false;
                }

                for (int i = 0; i < request2.fileNames.Count; i++)
                {
                    var fi = new FileInfo(exePath + "\\" + request2.fileNames[i]);
                    // The directory check is repeated here before anything is renamed or written.
                    if (!IsUnderDirectory(exePath, fi.FullName))
                    {
                        continue;
                    }
                    // An existing file is renamed to its name plus .old, for example a.dll to
                    // a.dll.old, after any earlier .old is deleted, so the previous version stays
                    // beside the new one.
                    if (fi.Exists)
                    {
                        string oldFile = fi.FullName + ".old";
                        if (File.Exists(oldFile))
                        {
                            File.Delete(oldFile);
                        }
                        try
                        {
                            File.Move(fi.FullName, oldFile);
                        }
                        catch (IOException ex2)
                        {
                            // A rename failure stops the update and names the file. Files already
                            // replaced earlier in the loop stay replaced.
                            arg_msg = string.Format("移动当前文件出现异常,当前文件[{0}],详细信息:\r\n\r\n{1}", fi.FullName, ex2.ToString());
                            return false;
                        }
                    }
                    // fi.Create creates or truncates the target and the downloaded bytes are
                    // written in one call.
                    using (var fs = fi.Create())
                    {
                        fs.Write(response2.fileDatas[i], 0, response2.fileDatas[i].Length);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                return false;
            }
        }

        private static bool IsUnderDirectory(string dir, string path)
        {
            // Appending a separator to the normalized root keeps sibling folders out. Example:
            // with root C:\app\bin\, the path C:\app\bin\sub\x.dll is inside; C:\app\bin\..\x.dll
            // resolves to C:\app\x.dll and is outside; C:\app\binx\y.dll is outside because of the
            // added separator. The comparison ignores case.
            string root = Path.GetFullPath(dir).TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        public void AddTaskLog(IPBDictionary parms, ref string arg_msg)
        {
            try
            {
                arg_msg = string.Empty;
                // msgtype and logmsg are sent as given for taskid, with opemp recorded as the
                // operator.
                AddTaskLogRequest request = new AddTaskLogRequest()
                {
                    token = parms.GetString("token"),
                    taskid = parms.GetInt("taskid"),
                    opemp = parms.GetString("opemp"),
                    msgtype = parms.GetString("msgtype"),
                    logmsg = parms.GetString("logmsg")
                };

                var response = _client.DoExcute<AddTaskLogResponse>(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                }
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
        }

        public string GetTaskLog(IPBDictionary parms, ref string arg_msg)
        {
            try
            {
                arg_msg = string.Empty;
                GetTaskLogRequest request = new GetTaskLogRequest()
                {
                    token = parms.GetString("token"),
                    taskid = parms.GetInt("taskid")
                };

                var response = _client.DoExcute<GetTaskLogResponse>(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    // On a server error the message is stored, but response.oplog is still
                    // returned below.
                    arg_msg = response.ErrMsg;
                }
                return response.oplog;
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
                return string.Empty;
            }
        }

        public void SaveTask(IPBDictionary parms, ref string arg_msg)
        {
            try
            {
                arg_msg = string.Empty;
                // Saves the same header fields that AddTaskInternal sends, but without tid or
                // attachments, for the order identified by taskid.
                SaveTaskRequest request = new SaveTaskRequest();
                request.token = parms.GetString("token");
                request.taskid = parms.GetInt("taskid");
                request.cus_rep = parms.GetString("cus_rep");
                request.cus_tele = parms.GetString("cus_tele");
                request.cus_address = parms.GetString("cus_address");
                request.freight = parms.GetString("freight");
                request.freight_tele = parms.GetString("freight_tele");
                request.buyer_name = parms.GetString("buyer_name");
                request.buyer_tele = parms.GetString("buyer_tele");
                request.requiredate = parms.GetDateTime("requiredate");
                request.temp1 = parms.GetString("temp1");
                request.temp2 = parms.GetString("temp2");
                request.temp3 = parms.GetString("temp3");
                request.temp4 = parms.GetString("temp4");
                request.temp5 = parms.GetString("temp5");
                request.temp6 = parms.GetString("temp6");
                request.confirm = parms.GetInt("confirm");

                var response = _client.DoExcute<SaveTaskResponse>(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return;
                }
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
        }

        public void TaskConfirm(IPBDictionary parms, ref string arg_msg)
        {
            try
            {
                arg_msg = string.Empty;
                TaskConfirmRequest request = new TaskConfirmRequest();
                request.token = parms.GetString("token");
                request.taskid = parms.GetInt("taskid");
                // confirmemp and erpuser are both sent along with taskid.
                request.confirmemp = parms.GetString("confirmemp");
                request.erpuser = parms.GetString("erpuser");

                var response = _client.DoExcute<TaskConfirmResponse>(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return;
                }
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
        }

        public void TaskMxConfirm(IPBDictionary parms, ref string arg_msg)
        {
            arg_msg = string.Empty;
            try
            {
                TaskMxConfirmRequest request = new TaskMxConfirmRequest();
                request.token = parms.GetString("token");
                request.taskid = parms.GetInt("taskid");
                // opemp names the operator confirming the details of taskid.
                request.opemp = parms.GetString("opemp");

                var response = _client.DoExcute<TaskMxConfirmResponse>(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return;
                }
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
        }

        public IPBDictionary TaskPayConfirm(IPBDictionary parms, ref string arg_msg)
        {
            arg_msg = string.Empty;
            PBDictionary dict = new PBDictionary();
            try
            {
                TaskPayConfirmRequest request = new TaskPayConfirmRequest();
                request.token = parms.GetString("token");
                request.taskid = parms.GetInt("taskid");
                request.opemp = parms.GetString("opemp");

                var response = _client.DoExcute<TaskPayConfirmResponse>(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return dict;
                }
                // The whole response object becomes the returned dictionary through the shared
                // ljparser. On a server error the empty dictionary is returned.
                dict = ljparser.JsonParse<PBDictionary>(response);
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
            return dict;
        }

        public void RqdateConfirm(IPBDictionary parms, ref string arg_msg)
        {
            arg_msg = string.Empty;
            try
            {
                RqdateConfirmRequest request = new RqdateConfirmRequest();
                request.token = parms.GetString("token");
                request.taskid = parms.GetInt("taskid");
                // Confirms the required date for taskid, with opemp as the operator.
                request.opemp = parms.GetString("opemp");

                var response = _client.DoExcute<RqdateConfirmResponse>(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return;
                }
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
        }

        public void TaskQuoteConfirm(IPBDictionary parms, ref string arg_msg)
        {
            arg_msg = string.Empty;
            try
            {
                TaskQuoteConfirmRequest request = new TaskQuoteConfirmRequest();
                request.token = parms.GetString("token");
                request.taskid = parms.GetInt("taskid");
                // Confirms the quote for taskid, with opemp as the operator.
                request.opemp = parms.GetString("opemp");

                var response = _client.DoExcute<TaskQuoteConfirmResponse>(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return;
                }
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
        }

        public IPBDictionary GetCdLog(IPBDictionary parm, ref string arg_msg)
        {
            arg_msg = string.Empty;
            IPBDictionary dict = new PBDictionary();
            try
            {
                // The dictionary keys begin, end, pagenum, pagesize, query and status map onto
                // BeginT, EndT, PageNum, PageSize, QueryStr and Status.
                GetCdLogRequest request = new GetCdLogRequest()
                {
                    token = parm.GetString("token"),
                    BeginT = parm.GetDateTime("begin"),
                    EndT = parm.GetDateTime("end"),
                    PageNum = parm.GetInt("pagenum"),
                    PageSize = parm.GetInt("pagesize"),
                    QueryStr = parm.GetString("query"),
                    Status = parm.GetInt("status")
                };

                var response = _client.DoExcute<GetCdLogResponse>(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return dict;
                }
                // The entries are converted with ArrFromList and stored under "list", so the
                // caller receives a dictionary that holds an array rather than the array itself.
                dict.SetObject("list", ArrFromList(response.List));
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
            return dict;
        }

        public void RequestStopTask(IPBDictionary parms, ref string arg_msg)
        {
            try
            {
                arg_msg = string.Empty;
                RequestStopTaskRequest request = new RequestStopTaskRequest();
                request.token = parms.GetString("token");
                request.taskid = parms.GetInt("taskid");
                // reason is sent as given. An empty reason is not rejected here.
                request.reason = parms.GetString("reason");

                var response = _client.DoExcute<RequestStopTaskResponse>(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return;
                }
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
        }

        public void StopTaskConfirm(IPBDictionary parms, ref string arg_msg)
        {
            try
            {
                arg_msg = string.Empty;
                StopTaskConfirmRequest request = new StopTaskConfirmRequest();
                request.token = parms.GetString("token");
                request.taskid = parms.GetInt("taskid");
                // Confirms a stop request for taskid, with opemp as the operator.
                request.opemp = parms.GetString("opemp");

                var response = _client.DoExcute<StopTaskConfirmResponse>(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return;
                }
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
        }

        public void StopTaskCancel(IPBDictionary parms, ref string arg_msg)
        {
            try
            {
                arg_msg = string.Empty;
                StopTaskCancelRequest request = new StopTaskCancelRequest();
                request.token = parms.GetString("token");
                request.taskid = parms.GetInt("taskid");
                request.opemp = parms.GetString("opemp");
                // Cancels a stop request for taskid. reason and opemp are sent as given.
                request.reason = parms.GetString("reason");

                var response = _client.DoExcute<StopTaskCancelResponse>(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return;
                }
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
        }

        public void ReadCdLog(IPBDictionary parms, ref string arg_msg)
        {
            try
            {
                arg_msg = string.Empty;
                // logids is read as a PBArray of integers. Unlike DelTask, every id is passed on,
                // including zero or negative ones.
                var logids = parms.GetPBArray("logids");
                List<int> ids = new List<int>();
                for (int i = 0; i < logids.Count; i++)
                {
                    ids.Add(logids.GetInt(i));
                }
                ReadCdLogRequest request = new ReadCdLogRequest();
                request.token = parms.GetString("token");
                request.logids = ids;

                var response = _client.DoExcute<ReadCdLogResponse>(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return;
                }
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
        }

        public IPBDictionary GetCdLogUnreadCnt(IPBDictionary parms, ref string arg_msg)
        {
            arg_msg = string.Empty;
            IPBDictionary dict = new PBDictionary();
            try
            {
                GetCdLogUnreadCntRequest request = new GetCdLogUnreadCntRequest()
                {
                    token = parms.GetString("token"),
                    BeginT = parms.GetDateTime("begin"),
                    EndT = parms.GetDateTime("end")
                };

                var response = _client.DoExcute<GetCdLogUnreadCntResponse>(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return dict;
                }
                // The single unread count is stored under "cnt".
                dict.SetInt("cnt", response.Cnt);
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
            return dict;
        }

        public IPBDictionary GetErpuserDayReport(IPBDictionary parms, ref string arg_msg)
        {
            arg_msg = string.Empty;
            IPBDictionary dict = new PBDictionary();
            try
            {
                // Both date bounds are mandatory through .Value. A missing one fails in the catch
                // before the request is sent.
                GetErpuserDayReportRequest request = new GetErpuserDayReportRequest()
                {
                    token = parms.GetString("token"),
                    outmxDateA = parms.GetDateTime("outmxDateA").Value,
                    outmxDateZ = parms.GetDateTime("outmxDateZ").Value
                };

                var response = _client.DoExcute<GetErpuserDayReportResponse>(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return dict;
                }
                // response.tasks is stored under "list" as returned, without the ArrFromList
                // conversion that GetCdLog applies.
                dict.SetObject("list", response.tasks);
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
            return dict;
        }


        public IPBDictionary GetCdSaletaskDayReport(IPBDictionary parms, ref string arg_msg)
        {
            arg_msg = string.Empty;
            IPBDictionary dict = new PBDictionary();
            try
            {
                // taskdateA and taskdateZ are mandatory through .Value. The result goes under
                // "list" unconverted, as in GetErpuserDayReport.
                GetCdSaletaskDayReportRequest request = new GetCdSaletaskDayReportRequest()
                {
                    token = parms.GetString("token"),
                    taskdateA = parms.GetDateTime("taskdateA").Value,
                    taskdateZ = parms.GetDateTime("taskdateZ").Value
                };

                var response = _client.DoExcute<GetCdSaletaskDayReportResponse>(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return dict;
                }
                dict.SetObject("list", response.tasks);
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
            return dict;
        }

        /// <summary>
        /// 获取业务员7天内没回复订单列表
        /// </summary>
        /// <param name="parms"></param>
        /// <param name="arg_msg"></param>
        /// <returns></returns>
        public IPBDictionary GetCdSaletaskOvertime7Report(IPBDictionary parms, ref string arg_msg)
        {
            arg_msg = string.Empty;
            IPBDictionary dict = new PBDictionary();
            try
            {
                // daysBefore and erpuser are passed as given. daysBefore is a parameter here, not
                // a value fixed in this method.
                GetCdSaletaskOvertime7ReportRequest request = new GetCdSaletaskOvertime7ReportRequest()
                {
                    token = parms.GetString("token"),
                    daysBefore = parms.GetInt("daysBefore"),
                    erpuser = parms.GetString("erpuser")
                };

                var response = _client.DoExcute<GetCdSaletaskOvertime7ReportResponse>(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return dict;
                }
                dict.SetObject("list", response.tasks);
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
            return dict;
        }

        public IPBDictionary GetCdSaletaskCusReturnReport(IPBDictionary parms, ref string arg_msg)
        {
            arg_msg = string.Empty;
            IPBDictionary dict = new PBDictionary();
            try
            {
                // replydateA and replydateZ are mandatory through .Value. The result goes under
                // "list" unconverted.
                GetCdSaletaskCusReturnReportRequest request = new GetCdSaletaskCusReturnReportRequest()
                {
                    token = parms.GetString("token"),
                    replydateA = parms.GetDateTime("replydateA").Value,
                    replydateZ = parms.GetDateTime("replydateZ").Value
                };

                var response = _client.DoExcute<GetCdSaletaskCusReturnReportResponse>(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return dict;
                }
                dict.SetObject("list", response.tasks);
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
            return dict;
        }

        public void EditCdSaletaskReplyrqdate(IPBDictionary parms, ref string arg_msg)
        {
            arg_msg = string.Empty;
            try
            {
                // The new replyrqdate is mandatory through .Value, and opemp is recorded with the
                // change.
                EditCdSaletaskReplyrqdateRequest request = new EditCdSaletaskReplyrqdateRequest()
                {
                    token = parms.GetString("token"),
                    taskid = parms.GetInt("taskid"),
                    replyrqdate = parms.GetDateTime("replyrqdate").Value,
                    opemp = parms.GetString("opemp")
                };

                var response = _client.DoExcute<EditCdSaletaskReplyrqdateResponse>(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return;
                }
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
        }

        public void ClrTaskcode(IPBDictionary parms, ref string arg_msg)
        {
            arg_msg = string.Empty;
            try
            {
                // Only token and taskid are sent. arg_msg stays empty on success.
                ClrTaskcodeRequest request = new ClrTaskcodeRequest()
                {
                    token = parms.GetString("token"),
                    taskid = parms.GetInt("taskid")
                };

                var response = _client.DoExcute<ClrTaskcodeResponse>(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return;
                }
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
        }


        public IPBDictionary ChkBuyerName(IPBDictionary parms, ref string arg_msg)
        {
            arg_msg = string.Empty;
            PBDictionary dict = new PBDictionary();
            try
            {
                ChkBuyerNameRequest request = new ChkBuyerNameRequest()
                {
                    token = parms.GetString("token"),
                    taskid = parms.GetInt("taskid"),
                    buyerName = parms.GetString("buyerName")
                };

                var response = _client.DoExcute<ChkBuyerNameResponse>(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return dict;
                }
                // The whole response becomes the returned dictionary through ljparser, as in
                // TaskPayConfirm.
                dict = ljparser.JsonParse<PBDictionary>(response);
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
            return dict;
        }

        public IPBDictionary EditErpuser(IPBDictionary parms, ref string arg_msg)
        {
            arg_msg = string.Empty;
            PBDictionary dict = new PBDictionary();
            try
            {
                EditErpuserRequest request = new EditErpuserRequest()
                {
                    token = parms.GetString("token"),
                    taskid = parms.GetInt("taskid"),
                    erpuser = parms.GetString("erpuser")
                };

                var response = _client.DoExcute<EditErpuserResponse>(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return dict;
                }
                // The whole response becomes the returned dictionary. On a server error the empty
                // dictionary created above is returned.
                dict = ljparser.JsonParse<PBDictionary>(response);
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
            return dict;
        }
    }
}
