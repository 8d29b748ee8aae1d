/*
 * Wraps the `_client.DoExcute` request and response calls of the application server for a host
 * form whose callers pass IPBDictionary and IArrOfPBDictionary values. Callers read errors back
 * through a ref string or an "ErrMsg" key. Nearly all methods follow one pattern: clear arg_msg,
 * build a typed request from the arguments, and run it. A non-empty ErrMsg is copied out and an
 * empty default is returned; otherwise the response is converted into PB dictionaries or arrays,
 * and any exception becomes its full ToString text. AutoUpdateAsync and AutoUpdate share the
 * static flags of AsyncClassForAutoUpdate, so a caller polls AutoUpdateAsync until it stops
 * returning 0, while layout saving and attachment upload hand their work to the thread pool or to
 * FileMngForm.
 */
using System;
using System.Windows.Forms;
using System.Data;

using TelteVel.PBCom;
using TelteVel.Jdt;
using TelteVel.Tools.Encry;
using TelteVel.Net.SPI;
using TelteVel.Net.SPI.Client;
using DirectService.Server.Com.SCC;
using DirectService.Server.Com.ROS;
using DirectService.Server.Com.ROS.Model;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using TelteVel.Text.Parser;
namespace WelbeNex
{
    public sealed partial class FXAppCom : Form
    {
        /// <summary>
        /// 下载报表模板
        /// </summary>
        /// <param name="parm"></param>
        /// <param name="arg_msg"></param>
        public void GetRpMstpayData(IPBDictionary parm, ref string arg_msg)
        {
            // arg_msg is cleared first, so an empty string after return means the report file was
            // written; each early exit below leaves a message instead.
            arg_msg = string.Empty;
            string filename = parm.GetString("filename");
            //远程报表文件的文件名
            string extension = parm.GetString("extension");
            // The request carries only token and sn, so filename and extension decide nothing on
            // the server and only name the local copy; both must be non-empty before any folder or
            // network work starts.
            if (string.IsNullOrEmpty(filename))
            {
                arg_msg = "文件名不能为空";
                return;
            }
            if (string.IsNullOrEmpty(extension))
            {
                arg_msg = "后缀名不能为空";
                return;
            }
            // Adds a leading dot when the first character is not one, since IndexOf returns 0 only
            // then: "xls" becomes ".xls", ".xls" is kept as is, and "x.ls" becomes ".x.ls".
            if (extension.IndexOf(".") != 0)
            {
                extension = "." + extension;
            }

            string fileDir = parm.GetString("fileDir");//缓存路径
            // The cache folder is created on demand; a null or empty fileDir makes
            // Directory.CreateDirectory throw, which is reported as a creation error and stops
            // before the server is asked for anything.
            try
            {
                if (!Directory.Exists(fileDir))
                {
                    Directory.CreateDirectory(fileDir);
                }
            }
            catch (Exception ex)
            {
                arg_msg = "创建缓存路径异常:" + ex.ToString();
                System.Diagnostics.Trace.Write(ex.ToString());
                return;
            }

            try
            {
                // Only the token and the trimmed sn go to the server; the report contents come
                // back as raw bytes in resp.report.
                GetRpMstpayDataRequest request = new GetRpMstpayDataRequest()
                {
                    token = parm.GetString("token"),
                    sn = parm.GetString("sn").Trim(),
                };
                
                var resp = _client.DoExcute<GetRpMstpayDataResponse>(request);
                if (!string.IsNullOrEmpty(resp.ErrMsg))
                {
                    System.Diagnostics.Trace.Write(resp.ErrMsg);
                    arg_msg = resp.ErrMsg;
                    return;
                }
                byte[] bts = resp.report;

                // The path is joined with a backslash, so fileDir "D:\rpt", filename "pay" and
                // extension ".xls" give "D:\rpt\pay.xls"; FileMode.Create replaces an existing
                // file of that name, so a repeated download overwrites the cached copy.
                string filepath = fileDir + "\\" + filename + extension;
                FileStream fs = new FileStream(filepath, System.IO.FileMode.Create);
                fs.Write(bts, 0, bts.Length);
                fs.Flush();
                fs.Close();
            }
            catch (Exception ex)
            {
                // Failures of the request or of the file write land here with the full exception
                // text, so arg_msg can be long and include a stack trace.
                System.Diagnostics.Trace.Write(ex.ToString());
                arg_msg = ex.ToString();
            }
        }

        /// <summary>
        /// Sends the strings of the PB array "list" along with the token and expects nothing back
        /// but a possible error; arg_msg is not cleared here, so on success it keeps whatever the
        /// caller passed in.
        /// </summary>
        public void ReadRpMstpay(IPBDictionary parm, ref string arg_msg)
        {
            try
            {
                ReadRpMstpayRequest request = new ReadRpMstpayRequest()
                {
                    token = parm.GetString("token"),
                    list = ljparser.JsonParse<List<string>>(parm.GetPBArray("list")),
                };

                var resp = _client.DoExcute<ReadRpMstpayResponse>(request);
                if (!string.IsNullOrEmpty(resp.ErrMsg))
                {
                    arg_msg = resp.ErrMsg;
                    return;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex.ToString());
                arg_msg = ex.ToString();
            }
        }

        //登陆,参数usercode 为用户名，psw为密码
        public IPBDictionary Login(string usercode, string psw, ref string arg_msg)
        {
            // On success the whole LoginResponse, not one field of it, is converted into the
            // returned dictionary; on a server error or an exception an empty dictionary comes
            // back and arg_msg holds the reason, so callers decide by arg_msg rather than by the
            // dictionary.
            arg_msg = string.Empty;
            PBDictionary dic = new PBDictionary();
            try
            {
                LoginRequest request = new LoginRequest()
                {
                    usercode = usercode,
                    psw = psw,
                };
                LoginResponse resp = _client.DoExcute<LoginResponse>(request);
                if (!string.IsNullOrEmpty(resp.ErrMsg))
                {
                    arg_msg = resp.ErrMsg;
                    return dic;
                }
                dic = ljparser.JsonParse<PBDictionary>(resp);
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                System.Diagnostics.Trace.Write(ex.ToString());
            }

            return dic;
        }
        /// <summary>
        /// 获取邮件
        /// </summary>
        /// <param name="token"></param>
        /// <param name="boxtype"></param>
        /// <param name="ifread"></param>
        /// <param name="arg_msg"></param>
        /// <returns></returns>
        public IArrOfPBDictionary GetMsgList(string token, int boxtype, int ifread, ref string arg_msg)
        {
            // boxtype and ifread go to the server unchanged; the messages returned are turned into
            // a PB array by ArrFromList, and the empty array made here is what the caller gets
            // whenever arg_msg is set.
            arg_msg = string.Empty;
            var arr = new ArrOfPBDictionary();
            try
            {
                GetMsgListRequest request = new GetMsgListRequest()
                {
                    token = token,
                    boxtype = boxtype,
                    ifread = ifread,
                };
                GetMsgListResponse resp = _client.DoExcute<GetMsgListResponse>(request);
                if (!string.IsNullOrEmpty(resp.ErrMsg))
                {
                    arg_msg = resp.ErrMsg;
                    return arr;
                }

                arr = ArrFromList(resp.msgs);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex.ToString());
                arg_msg = ex.ToString();
            }

            return arr;
        }

        //获取消息内容
        public IPBDictionary GetMsgByMsgid(string token, int msgid, ref string arg_msg)
        {
            arg_msg = string.Empty;
            PBDictionary dic = new PBDictionary();
            try
            {
                GetMsgByMsgidRequest request = new GetMsgByMsgidRequest()
                {
                    token = token,
                    msgid = msgid,
                };
                GetMsgByMsgidResponse resp = _client.DoExcute<GetMsgByMsgidResponse>(request);
                if (!string.IsNullOrEmpty(resp.ErrMsg))
                {
                    arg_msg = resp.ErrMsg;
                    return dic;
                }

                // Only resp.msg is converted, so the returned dictionary holds the fields of that
                // single message rather than the whole response.
                dic = ljparser.JsonParse<PBDictionary>(resp.msg);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex.ToString());
                arg_msg = ex.ToString();
            }

            return dic;
        }

        //重置当前操作员密码
        public void ResetPwd(string token, int userid, string pwd, ref string arg_msg)
        {
            // Nothing is returned, so an empty arg_msg after the call is the only sign that the
            // server accepted the new password for userid.
            arg_msg = string.Empty;
            try
            {
                ResetPwdRequest request = new ResetPwdRequest()
                {
                    token = token,
                    userid = userid,
                    pwd = pwd,
                };
                ResetPwdResponse resp = _client.DoExcute<ResetPwdResponse>(request);
                if (!string.IsNullOrEmpty(resp.ErrMsg))
                {
                    arg_msg = resp.ErrMsg;
                    return;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex.ToString());
                arg_msg = ex.ToString();
            }
        }

        //取得物料库存
        public IPBDictionary GetMtrlwarePropel(string token, int comid, int pageSize, int pageNum, string likeStr
            , ref string arg_msg)
        {
            arg_msg = string.Empty;
            PBDictionary dic = new PBDictionary();
            try
            {
                // pageSize, pageNum and likeStr are sent as given with no range check in this
                // method.
                GetMtrlwarePropelRequest request = new GetMtrlwarePropelRequest()
                {
                    token = token,
                    comid = comid,
                    pageSize = pageSize,
                    pageNum = pageNum,
                    likeStr = likeStr,
                };
                GetMtrlwarePropelResponse resp = _client.DoExcute<GetMtrlwarePropelResponse>(request);
                if (!string.IsNullOrEmpty(resp.ErrMsg))
                {
                    arg_msg = resp.ErrMsg;
                    return dic;
                }

                // The whole response is converted, so every field of it, not only a row list,
                // lands in the returned dictionary.
                dic = ljparser.JsonParse<PBDictionary>(resp);
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                System.Diagnostics.Trace.Write(ex.ToString());
            }

            return dic;
        }

        /// <summary>
        /// 异步自动更新
        /// </summary>
        /// <param name="exePath"></param>
        /// <returns>0 异常 1 成功 -1失败</returns>
        public int AutoUpdateAsync(string exePath, ref string arg_msg)
        {
            // isDoing means a background update is still running, so the call returns 0 and the
            // caller has to ask again later.
            if (AsyncClassForAutoUpdate.isDoing)
            {
                return 0;
            }
            // A finished run is reported once: isReady is cleared before the result is read, so
            // the next call starts a fresh update; 1 means AutoUpdate replaced files, -1 means it
            // did not, with its message copied into arg_msg.
            if (AsyncClassForAutoUpdate.isReady)
            {
                AsyncClassForAutoUpdate.isReady = false;
                arg_msg = AsyncClassForAutoUpdate.ArgMsg;
                if (AsyncClassForAutoUpdate.result)
                {
                    return 1;
                }
                else
                {
                    return -1;
                }
            }
            try
            {
                // isDoing is raised before queueing, so a later call sees it and returns 0 instead
                // of queueing a second update.
                AsyncClassForAutoUpdate.isDoing = true;
                System.Threading.WaitCallback asyncWork = new System.Threading.WaitCallback((obj) =>
                {
                    // The worker stores result before raising isReady and lowers isDoing last; a
                    // poll that lands between those two steps still sees isDoing and returns 0, so
                    // it never reads a half-written outcome.
                    AsyncClassForAutoUpdate.result = this.AutoUpdate(exePath);
                    AsyncClassForAutoUpdate.isReady = true;
                    AsyncClassForAutoUpdate.isDoing = false;
                });
                System.Threading.ThreadPool.QueueUserWorkItem(asyncWork);
            }
            catch (Exception ex)
            {
                // When queueing itself throws, the state is also marked as a finished failed run,
                // so besides this -1 the next call returns -1 once more from the flags and then
                // clears isReady.
                arg_msg = ex.ToString();
                AsyncClassForAutoUpdate.isDoing = false;
                AsyncClassForAutoUpdate.isReady = true;
                AsyncClassForAutoUpdate.result = false;
                return -1;
            }

            // 0 here means the update has just been queued; arg_msg is left as it was passed in.
            return 0;
        }

        /// <summary>
        /// 自动更新客户端
        /// </summary>
        /// <param name="exePath"></param>
        public bool AutoUpdate(string exePath)
        {
            // The outcome message goes to AsyncClassForAutoUpdate.ArgMsg, cleared at the start;
            // false with an empty ArgMsg means the server listed no files or nothing differed
            // locally, not an error.
            AsyncClassForAutoUpdate.ArgMsg = string.Empty;
            try
            {
                // exePath must be an existing folder that already holds app_fx.exe before anything
                // is asked of the server.
                if (!Directory.Exists(exePath))
                {
                    AsyncClassForAutoUpdate.ArgMsg = "程序路径\"" + exePath + "\"不存在";
                    return false;
                }
                else if (!File.Exists(exePath + "\\app_fx.exe"))
                {
                    AsyncClassForAutoUpdate.ArgMsg = "程序文件\"" + exePath + "\\app_fx.exe\"不存在";
                    return false;
                }

                //MD5计算器
                MD5 md5 = new MD5();

                //取得服务端的自动更新文件的列表和MD5码 
                {
                    // The server answers with two parallel lists, FileNames and FileMD5s, matched
                    // by index; each name is joined to exePath to find the local file.
                    GetExeMd5sFxRequest reqCheck = new GetExeMd5sFxRequest();
                    var respCheck = _client.DoExcute<GetExeMd5sFxResponse>(reqCheck);
                    if (!string.IsNullOrEmpty(respCheck.ErrMsg))
                    {
                        AsyncClassForAutoUpdate.ArgMsg = respCheck.ErrMsg;
                        return false;
                    }
                    if (!(respCheck.FileNames.Count > 0))
                    {
                        return false;
                    }

                    GetExeFilesFxRequest reqFiles = new GetExeFilesFxRequest()
                    {
                        FileNames = new List<string>(),
                    };
                    // Only files that are missing locally or whose MD5 differs from the server's
                    // are requested; with three listed files where one is absent and one has
                    // another hash, reqFiles holds those two names in list order.
                    for (int i = 0; i < respCheck.FileNames.Count; i++)
                    {
                        // FileInfo resolves the joined path, so a name such as "..\x.dll" lands
                        // outside exePath, fails IsUnderUpdateFolder and stops the update before
                        // any file is written.
                        var temp = new FileInfo(exePath + "\\" + respCheck.FileNames[i]);
                        if (!IsUnderUpdateFolder(exePath, temp.FullName))
                        {
                            AsyncClassForAutoUpdate.ArgMsg = "更新文件\"" + respCheck.FileNames[i] + "\"不在程序路径内";
                            return false;
                        }
                        if (!temp.Exists)
                        {
                            reqFiles.FileNames.Add(respCheck.FileNames[i]);
                        }
                        else
                        {
                            string tempMd5 = md5.GetMD5(temp.FullName);
                            if (tempMd5 != respCheck.FileMD5s[i])
                            {
                                reqFiles.FileNames.Add(respCheck.FileNames[i]);
                            }
                        }
                    }

                    if (!(reqFiles.FileNames.Count > 0))
                    {
                        return false;
                    }

                    // FileDatas in the response is read by the same index as reqFiles.FileNames,
                    // so the contents must come back in request order and with one entry per
                    // requested name.
                    var respFiles = _client.DoExcute<GetExeFilesFxResponse>(reqFiles);
                    if (!string.IsNullOrEmpty(respFiles.ErrMsg))
                    {
                        AsyncClassForAutoUpdate.ArgMsg = respFiles.ErrMsg;
                        return false;
                    }

                    for (int i = 0; i < reqFiles.FileNames.Count; i++)
                    {
                        // Each path is checked again before it is touched; a failure at this point
                        // returns false after the earlier files of this loop have already been
                        // replaced.
                        var temp = new FileInfo(exePath + "\\" + reqFiles.FileNames[i]);
                        if (!IsUnderUpdateFolder(exePath, temp.FullName))
                        {
                            AsyncClassForAutoUpdate.ArgMsg = "更新文件\"" + reqFiles.FileNames[i] + "\"不在程序路径内";
                            return false;
                        }
                        // An existing file is renamed to its name plus ".old" instead of being
                        // overwritten, which Windows also allows for a running executable; a
                        // previous ".old" copy is deleted first because File.Move fails when the
                        // target already exists.
                        if (temp.Exists)
                        {
                            string newFileName = temp.FullName + ".old";
                            if (File.Exists(newFileName))
                            {
                                File.Delete(newFileName);
                            }
                            File.Move(temp.FullName, newFileName);
                        }
                        // temp.Create makes a new empty file at the original name and the
                        // downloaded bytes are written into it; the using block closes the stream
                        // even if Write throws.
                        using (FileStream fs = temp.Create())
                        {
                            fs.Write(respFiles.FileDatas[i], 0, respFiles.FileDatas[i].Length);
                        }
                    }
                }

                // true means at least one file was downloaded and written into exePath.
                return true;
            }
            catch (Exception ex)
            {
                // Any IO or network exception ends the update with false; files replaced before it
                // stay replaced, with their earlier versions kept beside them as ".old".
                AsyncClassForAutoUpdate.ArgMsg = ex.ToString();
                System.Diagnostics.Trace.Write(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Turns baseDir into an absolute path ending in exactly one separator and tests whether
        /// fullPath starts with it, ignoring case as Windows paths do. For baseDir "C:\app" the
        /// root becomes "C:\app\", so "C:\app\bin\a.dll" passes while "C:\app2\a.dll" fails, which
        /// the added separator keeps from matching as a prefix. The folder "C:\app" itself also
        /// fails. fullPath is compared as given, so it has to be absolute already, as
        /// FileInfo.FullName is.
        /// </summary>
        private static bool IsUnderUpdateFolder(string baseDir, string fullPath)
        {
            string root = Path.GetFullPath(baseDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar)
                + Path.DirectorySeparatorChar;
            return fullPath.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        //更新通讯录
        public void UpdateContact(string token, ref string arg_msg)
        {
            // Asks the server to refresh the contact list; nothing comes back, so success shows
            // only as an empty arg_msg.
            arg_msg = string.Empty;
            try
            {
                UpdateContactRequest request = new UpdateContactRequest()
                {
                    token = token,
                };
                UpdateContactResponse resp = _client.DoExcute<UpdateContactResponse>(request);
                if (!string.IsNullOrEmpty(resp.ErrMsg))
                {
                    arg_msg = resp.ErrMsg;
                    return;
                }
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                System.Diagnostics.Trace.Write(ex.ToString());
            }
        }

        //获取通讯录
        public IArrOfPBDictionary GetContact(string token, ref string arg_msg)
        {
            arg_msg = string.Empty;
            var arr = new ArrOfPBDictionary();
            try
            {
                GetContactRequest request = new GetContactRequest()
                {
                    token = token,
                };
                GetContactResponse resp = _client.DoExcute<GetContactResponse>(request);
                if (!string.IsNullOrEmpty(resp.ErrMsg))
                {
                    arg_msg = resp.ErrMsg;
                    return arr;
                }

                // The server's List is converted by ArrFromList into PB dictionaries; on a server
                // error the empty array created above is returned together with the message.
                arr = ArrFromList(resp.List);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex.ToString());
                arg_msg = ex.ToString();
            }

            return arr;
        }

        //添加邮件
        public int AddLjmail(string token, IPBDictionary msg, IArrOfPBDictionary mxs, ref string arg_msg)
        {
            arg_msg = string.Empty;
            try
            {
                // msg becomes the mail header and mxs its detail rows, both converted into the
                // server models with ljparser.JsonParse; a conversion that throws is caught below
                // and reported through arg_msg.
                AddLjmailRequest request = new AddLjmailRequest()
                {
                    token = token,
                    Msg = ljparser.JsonParse<LjmailMsg>(msg),
                    Mxs = ljparser.JsonParse<List<LjmailMsgMx>>(mxs),
                };
                AddLjmailResponse resp = _client.DoExcute<AddLjmailResponse>(request);
                if (!string.IsNullOrEmpty(resp.ErrMsg))
                {
                    arg_msg = resp.ErrMsg;
                    return 0;
                }

                // The new mail's Msgid is returned for a later SendLjmail call; 0 comes back on
                // any failure, so callers treat 0 as no mail created.
                return resp.Msgid;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex.ToString());
                arg_msg = ex.ToString();

                return 0;
            }
        }

        //发送邮件
        public void SendLjmail(string token, int msgid, ref string arg_msg)
        {
            // Takes the msgid that AddLjmail returned and only reports errors; success shows as an
            // empty arg_msg.
            arg_msg = string.Empty;
            try
            {
                SendLjmailRequest request = new SendLjmailRequest()
                {
                    token = token,
                    Msgid = msgid,
                };
                SendLjmailResponse resp = _client.DoExcute<SendLjmailResponse>(request);
                if (!string.IsNullOrEmpty(resp.ErrMsg))
                {
                    arg_msg = resp.ErrMsg;
                    return;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex.ToString());
                arg_msg = ex.ToString();
            }
        }

        //取得邮件框
        public IArrOfPBDictionary GetLjmailBox(string token, ref string arg_msg)
        {
            arg_msg = string.Empty;
            var arr = new ArrOfPBDictionary();
            try
            {
                GetLjmailBoxRequest request = new GetLjmailBoxRequest()
                {
                    token = token,
                };
                GetLjmailBoxResponse resp = _client.DoExcute<GetLjmailBoxResponse>(request);
                if (!string.IsNullOrEmpty(resp.ErrMsg))
                {
                    arg_msg = resp.ErrMsg;
                    return arr;
                }

                // Mail boxes come back as a PB array; on a server error the empty array created
                // above is returned with the message.
                arr = ArrFromList(resp.List);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex.ToString());
                arg_msg = ex.ToString();
            }

            return arr;
        }

        //通过邮箱ID获取收件箱
        public IArrOfPBDictionary GetLjmailByBoxid(string token, int boxid, ref string arg_msg)
        {
            arg_msg = string.Empty;
            var arr = new ArrOfPBDictionary();
            try
            {
                GetLjmailByBoxidRequest request = new GetLjmailByBoxidRequest()
                {
                    token = token,
                    Boxid = boxid,
                };
                GetLjmailByBoxidResponse resp = _client.DoExcute<GetLjmailByBoxidResponse>(request);
                if (!string.IsNullOrEmpty(resp.ErrMsg))
                {
                    arg_msg = resp.ErrMsg;
                    return arr;
                }

                // boxid is sent as Boxid, and the mails found are turned into a PB array in the
                // order the server lists them.
                arr = ArrFromList(resp.List);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex.ToString());
                arg_msg = ex.ToString();
            }

            return arr;
        }

        //通过联系人取得邮件联系人信息
        public void GetContactByLjmail(string token, IPBDictionary parm, ref string arg_msg)
        {
            arg_msg = string.Empty;
            try
            {
                // Commid and Ljmail are read from parm, and the answer is written back into the
                // same parm under "Contact", so the caller reads the result from the dictionary it
                // passed; on failure "Contact" is not set.
                GetContactByLjmailRequest request = new GetContactByLjmailRequest()
                {
                    token = token,
                    Commid = parm.GetInt("Commid"),
                    Ljmail = parm.GetString("Ljmail"),
                };
                GetContactByLjmailResponse resp = _client.DoExcute<GetContactByLjmailResponse>(request);
                if (!string.IsNullOrEmpty(resp.ErrMsg))
                {
                    arg_msg = resp.ErrMsg;
                    return;
                }

                parm.SetObject("Contact", ljparser.JsonParse<PBDictionary>(resp.Contact));
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex.ToString());
                arg_msg = ex.ToString();
            }
        }

        //取得DataWindow布局
        public IPBDictionary GetDwLayout(IPBDictionary parm, ref string arg_msg)
        {
            arg_msg = string.Empty;
            var result = new PBDictionary();
            try
            {
                GetDwLayoutRequest request = new GetDwLayoutRequest()
                {
                    token = parm.GetString("token"),
                    dwname = parm.GetString("dwname"),
                };
                GetDwLayoutResponse resp = _client.DoExcute<GetDwLayoutResponse>(request);
                if (!string.IsNullOrEmpty(resp.ErrMsg))
                {
                    arg_msg = resp.ErrMsg;
                    return result;
                }

                // Only resp.layout is converted; on a server error or exception the returned
                // dictionary stays empty.
                result = ljparser.JsonParse<PBDictionary>(resp.layout);
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                System.Diagnostics.Trace.Write(ex.ToString());
            }

            return result;
        }

        //取得DataWindow布局后台异步
        public void SetDwLayoutAsync(IPBDictionary parm, ref string arg_msg)
        {
            // Returns as soon as the save is queued; arg_msg reports only a failure to queue,
            // while server errors from SetDwLayout go to Trace alone.
            arg_msg = string.Empty;
            try
            {
                System.Threading.WaitCallback asyncWork = new System.Threading.WaitCallback((obj) =>
                {
                    // parm is read on the pool thread when SetDwLayout runs, so the values it
                    // holds at that moment, not at this call, are what get sent.
                    this.SetDwLayout(parm);
                });
                System.Threading.ThreadPool.QueueUserWorkItem(asyncWork);
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                System.Diagnostics.Trace.Write(ex.ToString());
            }
        }

        private void SetDwLayout(IPBDictionary parm)
        {
            try
            {
                // column_visible, column_width and column_x are passed on as strings, and
                // column_autosize and column_detail_height as integers, under the layout's dwname.
                SetDwLayoutRequest request = new SetDwLayoutRequest()
                {
                    token = parm.GetString("token"),
                    layout = new FxUserDwlayout()
                    {
                        dwname = parm.GetString("dwname"),
                        column_visible = parm.GetString("column_visible"),
                        column_width = parm.GetString("column_width"),
                        column_x = parm.GetString("column_x"),
                        column_autosize = parm.GetInt("column_autosize"),
                        column_detail_height = parm.GetInt("column_detail_height"),
                    }
                };
                SetDwLayoutResponse resp = _client.DoExcute<SetDwLayoutResponse>(request);
                if (!string.IsNullOrEmpty(resp.ErrMsg))
                {
                    // Errors are only traced because the caller has already returned from
                    // SetDwLayoutAsync and nothing waits for this result.
                    System.Diagnostics.Trace.Write(resp.ErrMsg);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex.ToString());
            }
        }

        //取得物料类型
        public IPBDictionary GetMtrltypeByComid(IPBDictionary parm, ref string arg_msg)
        {
            arg_msg = string.Empty;
            var result = new PBDictionary();
            try
            {
                GetMtrltypeByComidRequest request = new GetMtrltypeByComidRequest()
                {
                    token = parm.GetString("token"),
                    comid = parm.GetInt("comid"),
                };
                GetMtrltypeByComidResponse response = _client.DoExcute<GetMtrltypeByComidResponse>(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return result;
                }

                // The rows are wrapped under the "list" key rather than returned as a bare array;
                // on a server error the dictionary comes back with no key set.
                result.SetObject("list", PBArrFromList(response.list));
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex.ToString());
                arg_msg = ex.ToString();
            }

            return result;
        }

        //取得带有销售报价与否的：统一下拉选择接口;客户类型
        public IPBDictionary GetMtrlWithRelationFilter(IPBDictionary parm, ref string arg_msg)
        {
            #region
            //参数类型mtrltypeid:物料类型ID; sonflag:是否包含下级类型:0不包含 1包含;pagesize:每页记录数; pagenum:页码
            //likeStr:模糊查询关键字; cusComid:客户ID; sptComid:供应商ID; ifWithQuote:是否销售报价:0无报价  1 有报价
            //PB接受 list  -----List<MaterielModel> MaterielModel modelClass:类的名称
            #endregion
            arg_msg = string.Empty;
            IPBDictionary result = new PBDictionary();
            try
            {
                // Every filter value is read from parm by the names listed above and sent
                // unchanged.
                GetMtrlWithRelationFilterRequest request = new GetMtrlWithRelationFilterRequest()
                {
                    token = parm.GetString("token"),
                    mtrltypeid = parm.GetInt("mtrltypeid"),
                    sonflag = parm.GetInt("sonflag"),
                    pagesize = parm.GetInt("pagesize"),
                    pagenum = parm.GetInt("pagenum"),
                    likeStr = parm.GetString("likeStr"),
                    cusComid = parm.GetInt("cusComid"),
                    sptComid = parm.GetInt("sptComid"),
                    ifWithQuote = parm.GetInt("ifWithQuote")
                };
                GetMtrlWithRelationFilterResponse response = _client.DoExcute<GetMtrlWithRelationFilterResponse>(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return result;
                }

                // AllPages is stored as "allpages" beside the rows, so the caller can page through
                // the results with pagenum and pagesize.
                result.SetObject("list", PBArrFromList(response.list));
                result.SetInt("allpages", response.AllPages);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex.ToString());
                arg_msg = ex.ToString();
            }

            return result;
        }

        //文档服务器连接
        public void TextServerConnection(ref string arg_msg)
        {
            // A connection check with an empty request; unlike most methods here, an exception is
            // copied into arg_msg without being traced.
            arg_msg = string.Empty;
            try
            {
                TextServerConnectionRequest request = new TextServerConnectionRequest();
                TextServerConnectionResponse response = _client.DoExcute<TextServerConnectionResponse>(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return;
                }
            }
            catch (Exception e)
            {
                arg_msg = e.ToString();
            }
        }

        /// <summary>
        /// 比对文件MD5值,并上传
        /// </summary>
        /// <param name="parm">dw</param>
        public IPBDictionary ChkFxFileMapWithMd5AndUpload(IPBDictionary parm)
        {
            // Errors are returned in the "ErrMsg" key of the result instead of through a ref
            // string; a result without "ErrMsg" means the check passed and any needed upload was
            // handed to FileMngForm.
            string errMsg = string.Empty;
            var result = new PBDictionary();
            var md5s = parm.GetPBArray("md5s");
            var filepaths = parm.GetPBArray("filepaths");
            // md5s and filepaths are parallel arrays; a length mismatch, such as three hashes for
            // two paths, stops before any file is checked.
            if (!(md5s.Count == filepaths.Count))
            {
                errMsg = string.Format("提交的md5和文件路径数量不一致[{0}/{1}]", md5s.Count, filepaths.Count);
                result.SetString("ErrMsg", errMsg);
                return result;
            }
            Dictionary<string, string> dic = new Dictionary<string, string>();
            for (int i = 0; i < filepaths.Count; i++)
            {
                var md5 = md5s.GetString(i);
                var filepath = filepaths.GetString(i);
                // The map is keyed by MD5, so two paths with the same hash keep only the later
                // path and that hash is sent once; the loop goes on past missing files so the
                // message names every missing path, one per line.
                dic[md5] = filepath;

                if (!File.Exists(filepath))
                {
                    errMsg += filepath + "\r\n";
                }
            }

            if (!string.IsNullOrEmpty(errMsg))
            {
                errMsg = "以下提交的文件不存在,请检查:\r\n" + errMsg;
                result.SetString("ErrMsg", errMsg);
                return result;
            }

            List<string> md5List = new List<string>();
            var datas = new List<byte[]>();   //文件列表
            try
            {
                var reqChk = new ChkFxFileMapWithMd5Request()
                {
                    token = parm.GetString("token"),
                    md5s = dic.Keys.ToList(),
                };
                // The server answers with retList, the hashes whose files are then read and
                // uploaded; each hash is looked up in dic to find its local path.
                var respChk = _client.DoExcute<ChkFxFileMapWithMd5Response>(reqChk);
                if (!string.IsNullOrEmpty(respChk.ErrMsg))
                {
                    result.SetString("ErrMsg", respChk.ErrMsg);
                    return result;
                }
                md5List = respChk.retList;
                if (md5List.Count > 0)
                {
                    foreach (var item in md5List)
                    {
                        string fileMd5 = item;
                        // dic[fileMd5] throws KeyNotFoundException for a hash that was not sent;
                        // that exception is caught below and returned as "ErrMsg".
                        using (FileStream fs = File.OpenRead(dic[fileMd5]))
                        {
                            // Whole files are loaded into memory before the upload, so datas holds
                            // every byte to be sent, in the same order as md5List.
                            byte[] fileDatas = new byte[fs.Length];
                            fs.Read(fileDatas, 0, fileDatas.Length);
                            datas.Add(fileDatas);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex.ToString());
                result.SetString("ErrMsg", ex.ToString());
                return result;
            }

            // When retList is empty nothing is handed to FileMngForm, and an empty result is
            // returned at once.
            if (datas.Count > 0)
            {
                try
                {
                    string tname = "上传附件";
                    // The upload runs inside the action given to FileMngForm.AddTask, which
                    // supplies the IJdt that DoExcute receives with the request; the lambda
                    // captures md5List and datas, so they must not change after this point.
                    Action<TelteVel.Jdt.IJdt> func = new Action<TelteVel.Jdt.IJdt>((jdt) =>
                    {
                        RsyncFxFilesRequest req = new RsyncFxFilesRequest()
                        {
                            token = parm.GetString("token"),
                            FileMd5s = md5List,
                            FileDatas = datas,
                        };
                        _client.DoExcute<RsyncFxFilesResponse>(req, jdt);
                    });
                    // errMsg is still empty here, because each earlier path that set it has
                    // already returned, so any text in it afterwards comes from AddTask.
                    FileMngForm.AddTask(tname, func, ref errMsg);
                    if (!string.IsNullOrEmpty(errMsg))
                    {
                        result.SetString("ErrMsg", errMsg);
                        return result;
                    }
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.Write(ex.ToString());
                    result.SetString("ErrMsg", ex.ToString());
                    return result;
                }
            }

            return result;
        }
    }
}
