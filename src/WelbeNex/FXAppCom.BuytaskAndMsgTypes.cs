/*
 * Forwards user actions and lookups to a remote service and returns the outcome. The actions cover
 * material descriptions, system options, field-number tables, purchase and production tasks,
 * outsourcing records, order quantities, file downloads, message types and customer data. Each
 * public method copies its arguments, taken either from plain strings or from PB dictionary and
 * array containers, into a typed request; nested containers are turned into model lists through
 * the shared ljparser. The request goes out through the shared _client.DoExcute, and the reply is
 * cast to the matching response type. A non-empty ErrMsg on the reply, or the text of an exception
 * caught inside the try block, is written to arg_msg; query methods return a container that stays
 * empty on failure.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DirectService.Server.Com.ROS;
using DirectService.Server.Com.ROS.Model;
using TelteVel.Jdt;
using TelteVel.Net.SPI.Com;
using TelteVel.Net.SPI.Client;
using TelteVel.PBCom;
using WelbeNex.ROS;
using WelbeNex.ROS.Model;
using TelteVel.Text.Parser;

namespace WelbeNex
{
    /// <summary>
    /// 类接口
    /// </summary>
    public sealed partial class FXAppCom : Form
    {
        /// <summary>
        /// 编辑物料描述
        /// </summary>
        public bool EditMtrlDscrp(String token, int fxmtrlid, String descrp, String detail, ref String arg_msg)
        {
            // Any failure while scanning, reading files or calling the server lands in the catch
            // below, so the caller sees either true, or false with arg_msg set; arg_msg is not
            // cleared first, so on success it keeps whatever the caller passed in.
            try
            {
                // Collects the bytes of every local image referenced by detail so they travel in
                // the same request as the HTML.
                List<FxFileFj> files = new List<FxFileFj>();
                Regex regex = new Regex("<img.*?src\\s*=\\s*['\"](file:[\\\\/]*)?(.*?)['\"].*?>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                 MatchCollection matches = regex.Matches(detail);

                foreach (Match mch in matches)
                {
                    // The prefix is kept apart so the path can be opened directly while the stored
                    // name still matches the src text.
                    String filePrefix = mch.Groups[1].ToString();
                    String filename = mch.Groups[2].ToString();
                    // Sources starting with http, in any letter case, are left to the server as
                    // links; nothing is read or attached for them.
                    if (filename.ToLower().StartsWith("http"))
                    {
                    }
                    else
                    {
                        // A referenced local file that no longer exists is skipped without error,
                        // and its img tag still goes to the server inside detail.
                        if (!File.Exists(filename))
                        {
                            continue;
                        }
                        // Opens the file read-only and sizes the buffer to the whole file, so each
                        // image is held fully in memory before sending.
                        using (FileStream fsr = new FileStream(filename, FileMode.Open, FileAccess.Read))
                        {
                            byte[] data = new byte[fsr.Length];
                            fsr.Read(data, 0, data.Length);
                            files.Add(new FxFileFj()
                            {
                                fileName = filePrefix + filename,
                                fileData = data
                            });
                        }
                    }
                }
                // detail is sent unchanged; the file list only supplies the bytes behind its local
                // src paths.
                EditMtrlDscrpRequest request = new EditMtrlDscrpRequest()
                {
                    token = token,
                    fxmtrlid = fxmtrlid,
                    descrp = descrp,
                    detail = detail,
                    files = files
                };

                // If the reply is not an EditMtrlDscrpResponse, the as cast gives null and reading
                // ErrMsg throws, which the catch turns into a false result.
                EditMtrlDscrpResponse response = _client.DoExcute(request) as EditMtrlDscrpResponse;
                // Success is judged only by an empty ErrMsg; there is no other status field read
                // here.
                if (!String.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // The full exception text, including the stack trace, goes back to the caller and
                // is also written to the trace output.
                arg_msg = ex.ToString();
                System.Diagnostics.Trace.Write(ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// 修改系统配置信息
        /// </summary>
        /// <param name="arg_msg">操作是否成功，如果成功返回空，反之返回错误信息</param>
        public void EditSysOptions(String token, IPBArray options, IPBArray scidOptions, ref String arg_msg)
        {
            // Cleared first so an empty arg_msg after the call means success.
            arg_msg = String.Empty;

            try
            {
               // Both PB arrays are converted into FxSysOption lists by ljparser; a parse failure
               // throws and is reported through the catch.
               List<FxSysOption> optionList = ljparser.JsonParse<List<FxSysOption>>(options);
               List<FxSysOption> scidOptionList = ljparser.JsonParse<List<FxSysOption>>(scidOptions);

                // Sends both option lists in one request, so they are accepted or rejected
                // together by a single reply.
                EditSysOptionsRequest request = new EditSysOptionsRequest()
                {
                    token = token,
                    optionList = optionList,
                    scidOptionList = scidOptionList
                };
                EditSysOptionsResponse response = _client.DoExcute(request) as EditSysOptionsResponse;
                // On an error reply the method simply returns; arg_msg is the only signal, since
                // the method returns nothing.
                if (!String.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex.ToString());
                arg_msg = ex.ToString();
            }
        }
        /// <summary>
        /// 添加域编号表
        /// </summary>
        public void AddScdef(IPBDictionary parm, ref String arg_msg)
        {
            // Reset so callers can test arg_msg for emptiness to detect success.
            arg_msg = String.Empty;

            try
            {
                // The "list" entry of parm must be a PB array of records shaped like FxScdef; the
                // token travels in the same dictionary.
                List<FxScdef> list = ljparser.JsonParse<List<FxScdef>>(parm.GetPBArray("list"));
                AddScdefRequest request = new AddScdefRequest()
                {
                    token = parm.GetString("token"),
                    list = list

                };
                // The server's ErrMsg becomes the caller's message; an empty ErrMsg leaves arg_msg
                // empty.
                AddScdefResponse response = _client.DoExcute(request) as AddScdefResponse;
                if (!String.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex.ToString());
                arg_msg = ex.ToString();
                return;
            }

        }
        /// <summary>
        /// 确认采购单报价修改
        /// </summary>
        public void AcceptFxBuytask(IPBDictionary parm, ref String arg_msg)
        {
            // Starts empty; stays empty only if the server reply has no ErrMsg and nothing throws.
            arg_msg = String.Empty;

            try
            {

                // All four identifiers are read as strings from parm and passed through without
                // checking, so missing keys reach the server as whatever GetString returns.
                AcceptFxBuytaskRequest request = new AcceptFxBuytaskRequest()
                {
                    token = parm.GetString("token"),
                    tid = parm.GetString("tid"),
                    opemp = parm.GetString("opemp"),
                    taskcode = parm.GetString("taskcode")
                };

                AcceptFxBuytaskResponse response = _client.DoExcute(request) as AcceptFxBuytaskResponse;
                if (!String.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex.ToString());
                arg_msg = ex.ToString();
            }

        }
        /// <summary>
        /// 保存采购单改单
        /// </summary>
        public void EditBuytask(IPBDictionary parm, ref String arg_msg)
        {
            // Empty arg_msg on return means the edit was accepted.
            arg_msg = String.Empty;

            try
            {
                // The task header, its detail rows and its item rows are each parsed from parm
                // with ljparser and sent together in one request; any one failing to parse aborts
                // the call before anything is sent.
                EditBuytaskRequest request = new EditBuytaskRequest()
                {
                    token = parm.GetString("token"),
                    opemp = parm.GetString("opemp"),
                    task = ljparser.JsonParse<FxSaletask>(parm.GetPBDictionary("task")),
                    taskmxs = ljparser.JsonParse<List<FxSaletaskmx>>(parm.GetPBArray("taskmxs")),
                    itemmxs = ljparser.JsonParse<List<FxSaletaskItemMx>>(parm.GetPBArray("itemmxs"))
                };

                // Only ErrMsg is inspected; the reply carries no data back to the caller.
                EditBuytaskResponse response = _client.DoExcute(request) as EditBuytaskResponse;
                if (!String.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex.ToString());
                arg_msg = ex.ToString();
            }

        }
        /// <summary>
        /// 确认采购单核价完成
        /// </summary>
        public void ConfirmBuytaskPriceEdit(IPBDictionary parm, ref String arg_msg)
        {
            // Cleared so a later non-empty value means failure.
            arg_msg = String.Empty;

            try
            {
                // Identifies the task by tid and records opemp with the action.
                ConfirmBuytaskPriceEditRequest request = new ConfirmBuytaskPriceEditRequest()
                {
                    token = parm.GetString("token"),
                    opemp = parm.GetString("opemp"),
                    tid = parm.GetString("tid")
                };

                // Error text from the server is passed through unchanged.
                ConfirmBuytaskPriceEditResponse response = _client.DoExcute(request) as ConfirmBuytaskPriceEditResponse;
                if (!String.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex.ToString());
                arg_msg = ex.ToString();
            }

        }
        /// <summary>
        ///取消采购单核价
        /// </summary>
        public void UnConfirmBuytaskPriceEdit(IPBDictionary parm, ref String arg_msg)
        {
            // Same request shape as ConfirmBuytaskPriceEdit, sent as a different request type to
            // undo it.
            arg_msg = String.Empty;

            try
            {
                // Needs token, opemp and tid in parm, read as strings.
                UnConfirmBuytaskPriceEditRequest request = new UnConfirmBuytaskPriceEditRequest()
                {
                    token = parm.GetString("token"),
                    opemp = parm.GetString("opemp"),
                    tid = parm.GetString("tid")
                };
                // A non-empty ErrMsg is copied out and the method returns early.
                UnConfirmBuytaskPriceEditResponse response = _client.DoExcute(request) as UnConfirmBuytaskPriceEditResponse;
                if (!String.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex.ToString());
                arg_msg = ex.ToString();
            }

        }
        /// <summary>
        ///确认采购单
        /// </summary>
        public void ConfirmBuytask(IPBDictionary parm, ref String arg_msg)
        {
            // Empty means success once the method returns.
            arg_msg = String.Empty;
            try
            {
                // Built from token, opemp and tid only; no task content is sent.
                ConfirmBuytaskRequest request = new ConfirmBuytaskRequest()
                {
                    token = parm.GetString("token"),
                    opemp = parm.GetString("opemp"),
                    tid = parm.GetString("tid")
                };

                // The reply is used only for its ErrMsg.
                ConfirmBuytaskResponse response = _client.DoExcute(request) as ConfirmBuytaskResponse;
                if (!String.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex.ToString());
                arg_msg = ex.ToString();
            }

        }
        /// <summary>
        ///取消确认采购单
        /// </summary>
        public void UnConfirmBuytask(IPBDictionary parm, ref String arg_msg)
        {
            // Cleared so callers can detect success by emptiness.
            arg_msg = String.Empty;
            try
            {
                // Mirrors ConfirmBuytask with the same three fields, sent as a different request
                // type.
                UnConfirmBuytaskRequest request = new UnConfirmBuytaskRequest()
                {
                    token = parm.GetString("token"),
                    opemp = parm.GetString("opemp"),
                    tid = parm.GetString("tid")
                };

                // Failure text from the server is reported through arg_msg.
                UnConfirmBuytaskResponse response = _client.DoExcute(request) as UnConfirmBuytaskResponse;
                if (!String.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex.ToString());
                arg_msg = ex.ToString();
            }

        }
        /// <summary>
        /// 获取生产单附件列表通过TID
        /// </summary>
        public IPBDictionary GetTaskFjListByTid(IPBDictionary parm, ref String arg_msg)
        {
            // Starts empty; stays empty if all steps succeed.
            arg_msg = String.Empty;
            // Created before the call so the method returns a dictionary, never null, even on
            // error; on failure it has no "list" entry.
            PBDictionary result = new PBDictionary();
            try
            {

                // Lookup uses only token and tid.
                GetTaskFjListByTidRequest request = new GetTaskFjListByTidRequest()
                {
                    token = parm.GetString("token"),
                    tid = parm.GetString("tid")
                };

                // The server's ErrMsg is reported and the still-empty dictionary is returned.
                GetTaskFjListByTidResponse response = _client.DoExcute(request) as GetTaskFjListByTidResponse;
                if (!String.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return result;
                }

                // response.list is converted into a PBArray and stored under "list", the one key
                // callers read from the result.
                PBArray list = ljparser.JsonParse<PBArray>(response.list);
                result.SetObject("list", list);
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                System.Diagnostics.Trace.Write(ex.ToString());
            }
            return result;
        }
        /// <summary>
        /// 获取生产单外协加工单
        /// </summary>
        public IPBDictionary GetWrkgrpJdByTid(IPBDictionary parm, ref String arg_msg)
        {
            // Reset so a non-empty value afterwards signals failure.
            arg_msg = String.Empty;
            // Always returned; keys are only added after a successful reply.
            PBDictionary result = new PBDictionary();
            try
            {

                // The task is selected by tid.
                GetWrkgrpJdByTidRequest request = new GetWrkgrpJdByTidRequest()
                {
                    token = parm.GetString("token"),
                    tid = parm.GetString("tid")
                };

                // On an error reply the empty result goes back together with the message.
                GetWrkgrpJdByTidResponse response = _client.DoExcute(request) as GetWrkgrpJdByTidResponse;
                if (!String.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return result;
                }

                // Two separate arrays come back, stored under "mxs" and "jds"; if parsing jds
                // throws, "mxs" is already set when the result is returned.
                result.SetObject("mxs", ljparser.JsonParse<PBArray>(response.mxs));
                result.SetObject("jds", ljparser.JsonParse<PBArray>(response.jds));
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                System.Diagnostics.Trace.Write(ex.ToString());
            }
            return result;
        }
        /// <summary>
        /// 更新外协商
        /// </summary>
        public void EditWrkgrpJd(IPBDictionary parm, ref String arg_msg)
        {
            // Empty on return means the update succeeded.
            arg_msg = String.Empty;
            try
            {
                // taskid and printid are read as integers, unlike the string tid used by other
                // methods.
                EditWrkgrpJdRequest request = new EditWrkgrpJdRequest()
                {
                    token = parm.GetString("token"),
                    taskid = parm.GetInt("taskid"),
                    printid = parm.GetInt("printid"),
                    opemp = parm.GetString("opemp"),
                    list = parm.GetPBArray("list") != null ? ljparser.JsonParse<List<FxWrkgrpJd>>(parm.GetPBArray("list")) : new List<FxWrkgrpJd>()
                };

                // Only ErrMsg decides the outcome.
                EditWrkgrpJdResponse response = _client.DoExcute(request) as EditWrkgrpJdResponse;
                if (!String.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return;
                }
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                System.Diagnostics.Trace.Write(ex.ToString());
            }
        }
        /// <summary>
        /// 订单出货数更新
        /// </summary>
        public void UpdateTaskmxOutqty(IPBDictionary parm, ref String arg_msg)
        {
            // Reset so emptiness signals success.
            arg_msg = String.Empty;
            try
            {
                // Each entry of "list" is parsed as an FxSaletaskmx row holding the shipped
                // quantity to store.
                UpdateTaskmxOutqtyRequest request = new UpdateTaskmxOutqtyRequest()
                {
                    token = parm.GetString("token"),
                    opemp = parm.GetString("opemp"),
                    list = ljparser.JsonParse<List<FxSaletaskmx>>(parm.GetPBArray("list"))
                };

                // Error text from the reply is passed back unchanged.
                UpdateTaskmxOutqtyResponse response = _client.DoExcute(request) as UpdateTaskmxOutqtyResponse;
                if (!String.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return;
                }
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                System.Diagnostics.Trace.Write(ex.ToString());
            }
        }
        /// <summary>
        /// 设置订单款号行停产数量
        /// </summary>
        public void UpdateTaskmxStopqty(IPBDictionary parm, ref String arg_msg)
        {
            // Cleared so a non-empty value afterwards marks failure.
            arg_msg = String.Empty;
            try
            {
                // Targets a single row by tid plus printid.
                UpdateTaskmxStopqtyRequest request = new UpdateTaskmxStopqtyRequest()
                {
                    token = parm.GetString("token"),
                    tid = parm.GetString("tid"),
                    printid = parm.GetInt("printid"),
                    stopqty = (decimal)parm.GetDouble("stopqty"),
                    reason = parm.GetString("reason"),
                    opemp = parm.GetString("opemp")
                };

                // The reason and opemp are sent with the quantity; only ErrMsg is checked on
                // return.
                UpdateTaskmxStopqtyResponse response = _client.DoExcute(request) as UpdateTaskmxStopqtyResponse;
                if (!String.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return;
                }
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                System.Diagnostics.Trace.Write(ex.ToString());
            }
        }
        /// <summary>
        /// 获取生产单通过TID
        /// </summary>
        public IPBDictionary GetTaskByTid(IPBDictionary parm, ref String arg_msg)
        {
            // Starts empty; stays empty on success.
            arg_msg = String.Empty;
            // Returned in every case; holds "task" only after a successful reply.
            PBDictionary result = new PBDictionary();
            try
            {

                // The lookup key is tid as a string.
                GetTaskByTidRequest request = new GetTaskByTidRequest()
                {
                    token = parm.GetString("token"),
                    tid = parm.GetString("tid")
                };

                // An error reply returns the empty dictionary along with the message.
                GetTaskByTidResponse response = _client.DoExcute(request) as GetTaskByTidResponse;
                if (!String.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return result;
                }

                // The task comes back as one dictionary under the key "task".
                result.SetObject("task", ljparser.JsonParse<PBDictionary>(response.task));
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                System.Diagnostics.Trace.Write(ex.ToString());
            }
            return result;
        }
        /// <summary>
        /// 拒绝采购单-->只针对技术单和非技术单
        /// </summary>
        public void RejectBuytask(IPBDictionary parm, ref String arg_msg)
        {
            // Empty after the call means the rejection went through.
            arg_msg = String.Empty;
            try
            {

                // reason is sent as given.
                RejectBuytaskRequest request = new RejectBuytaskRequest()
                {
                    token = parm.GetString("token"),
                    tid = parm.GetString("tid"),
                    opemp = parm.GetString("opemp"),
                    reason = parm.GetString("reason")
                };
                // Server-side refusal comes back through ErrMsg.
                RejectBuytaskResponse response = _client.DoExcute(request) as RejectBuytaskResponse;
                if (!String.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return;
                }
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                System.Diagnostics.Trace.Write(ex.ToString());
            }

        }
        /// <summary>
        /// 删除直接从ERP下载的生产单
        /// </summary>
        public void DelErpSaletask(IPBDictionary parm, ref String arg_msg)
        {
            // Cleared so emptiness signals success.
            arg_msg = String.Empty;
            try
            {

                // Needs only token, tid and opemp.
                DelErpSaletaskRequest request = new DelErpSaletaskRequest()
                {
                    token = parm.GetString("token"),
                    tid = parm.GetString("tid"),
                    opemp = parm.GetString("opemp")
                };
                // Outcome is decided by ErrMsg alone.
                DelErpSaletaskResponse response = _client.DoExcute(request) as DelErpSaletaskResponse;
                if (!String.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return;
                }
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                System.Diagnostics.Trace.Write(ex.ToString());
            }

        }
        /// <summary>
        /// 通过MD5下载文件并保存到指定目录
        /// </summary>
        public void GetFileDataByMd5(IPBDictionary parm, ref String arg_msg)
        {
            // Empty on return means the file was written.
            arg_msg = String.Empty;

            //参数检查
            String filename = parm.GetString("filename");
            // Both filename and extension are checked before the try block, so these early returns
            // skip both the server call and any directory creation.
            String extension = parm.GetString("extension");
            if (String.IsNullOrEmpty(filename))
            {
                arg_msg = "文件名参数不能为空,请联系开发人员";
                return;
            }
            if (String.IsNullOrEmpty(extension))
            {
                arg_msg = "后缀名参数不能为空,请联系开发人员";
                return;
            }
            // Normalises the extension to start with a dot: "png" becomes ".png" and ".png" is
            // kept; "a.png" has its dot at index 1 and becomes ".a.png".
            if (extension.IndexOf(".") != 0)
            {
                extension = "." + extension;
            }

            try
            {
                // The directory is created, including missing parent folders, before the download,
                // so it exists even if the server then returns an error.
                String fileDir = parm.GetString("fileDir");
                if (!Directory.Exists(fileDir))
                {
                    Directory.CreateDirectory(fileDir);
                }
                
                // The file is looked up by its md5 value; filename and extension only decide where
                // the bytes are saved.
                GetFileDataByMd5Request request = new GetFileDataByMd5Request()
                {
                    token = parm.GetString("token"),
                    md5 = parm.GetString("md5")
                };

                // On an error reply nothing is written to disk.
                GetFileDataByMd5Response response = _client.DoExcute(request) as GetFileDataByMd5Response;
                if (!String.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return;
                }
                byte[] data = response.filedata;

                // Joined with a backslash, e.g. fileDir "D:\tmp", filename "a", extension ".png"
                // give "D:\tmp\a.png".
                String filepath = fileDir + "\\" + filename + extension;
                // FileMode.Create overwrites an existing file at that path.
                FileStream stream = new FileStream(filepath, FileMode.Create);
                stream.Write(data, 0, data.Length);
                stream.Flush();
                stream.Close();
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                System.Diagnostics.Trace.Write(ex.ToString());
            }
        }
        /// <summary>
        /// 删除短信通的类型
        /// </summary>
        public bool DeleteMsgType(String token, IPBDictionary parm, ref String arg_msg)
        {
            // Returns true only when the reply has no ErrMsg; arg_msg is not cleared on entry, so
            // on success it keeps the caller's value.
            try
            {
                // The PB array is read from the key "msgtypeid" and parsed as a list of integers,
                // so several types can be deleted in one request.
                DeleteMsgTypeRequest request = new DeleteMsgTypeRequest()
                {
                    token = token,
                    msgtypeids = ljparser.JsonParse<List<Int32>>(parm.GetPBArray("msgtypeid"))
                };

                // A reply of another type gives null here and the ErrMsg read throws into the
                // catch, returning false.
                DeleteMsgTypeResponse response = _client.DoExcute(request) as DeleteMsgTypeResponse;
                if (!String.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                System.Diagnostics.Trace.Write(ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// 删除短信通的发送消息
        /// </summary>
        public bool DeleteMsgInfo(String token, IPBDictionary parm, ref String arg_msg)
        {
            // Same contract as DeleteMsgType: true on an empty ErrMsg, otherwise false with
            // arg_msg set.
            try
            {

                // The ids are read from the key "msgid" as an integer list.
                DeleteMsgInfoRequest request = new DeleteMsgInfoRequest()
                {
                    token = token,
                    msgids = ljparser.JsonParse<List<Int32>>(parm.GetPBArray("msgid"))
                };

                // Failure text is reported through arg_msg.
                DeleteMsgInfoResponse response = _client.DoExcute(request) as DeleteMsgInfoResponse;
                if (!String.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                System.Diagnostics.Trace.Write(ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// 删除短信通的接收人
        /// </summary>
        public bool DeleteMsgUser(String token, IPBArray typeList, ref String arg_msg)
        {
            // True means the server reported no error; exceptions give false with the exception
            // text.
            try
            {

                // typeList is parsed into MsgType records, each naming the entries to delete.
                DeleteMsgUserRequest request = new DeleteMsgUserRequest()
                {
                    token = token,
                    typeList = ljparser.JsonParse<List<MsgType>>(typeList)
                };

                // Only ErrMsg is inspected in the reply.
                DeleteMsgUserResponse response = _client.DoExcute(request) as DeleteMsgUserResponse;
                if (!String.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                System.Diagnostics.Trace.Write(ex.ToString());
                return false;
            }

        }
        /// <summary>
        /// 新增选中的短信类型的接收人
        /// </summary>
        public bool CreateMsgUser(String token, IPBArray type, ref String arg_msg)
        {

            // Same result contract as the other message methods: true, or false with arg_msg
            // filled.
            try
            {
                // The PB array is parsed into a list of MsgType records sent under the field name
                // type.
                CreateMsgUserRequest request = new CreateMsgUserRequest()
                {
                    token = token,
                    type = ljparser.JsonParse<List<MsgType>>(type)
                };

                // An error reply is reported and false returned.
                CreateMsgUserResponse response = _client.DoExcute(request) as CreateMsgUserResponse;
                if (!String.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                System.Diagnostics.Trace.Write(ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// 查询短信通选中的消息类型下的客户列表
        /// </summary>
        public IArrOfPBDictionary GetMsgCustsByTypeid(String token, Int32 typeid, ref String arg_msg)
        {
            // Created up front so the method never returns null; on failure it stays empty.
            ArrOfPBDictionary result = new ArrOfPBDictionary();
            try
            {
                // typeid is passed through as given.
                GetMsgCustsByTypeidRequest request = new GetMsgCustsByTypeidRequest()
                {
                    token = token,
                    typeid = typeid
                };
                // On an error reply the empty array is returned with the message.
                GetMsgCustsByTypeidResponse response = _client.DoExcute(request) as GetMsgCustsByTypeidResponse;
                if (!String.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return result;
                }
                // The customer list from the reply replaces the empty array through ArrFromList.
                result = ArrFromList(response.custList);
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                System.Diagnostics.Trace.Write(ex.ToString());
            }
            return result;

        }
        /// <summary>
        /// 查询客户选中的消息类型
        /// </summary>
        public IArrOfPBDictionary GetMsgtypeByCustid(String token, Int32 custid, ref String arg_msg)
        {
            // Returned empty when the call fails.
            ArrOfPBDictionary result = new ArrOfPBDictionary();
            try
            {
                // The custid argument is sent in the custcomid field.
                GetMsgtypeByCustidRequest request = new GetMsgtypeByCustidRequest()
                {
                    token = token,
                    custcomid = custid
                };
                // Server error text is copied into arg_msg.
                GetMsgtypeByCustidResponse response = _client.DoExcute(request) as GetMsgtypeByCustidResponse;
                if (!String.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return result;
                }
                // The message type list from the reply is converted through ArrFromList.
                result = ArrFromList(response.msgtypeList);
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                System.Diagnostics.Trace.Write(ex.ToString());
            }
            return result;

        }
        /// <summary>
        /// 保存客户信息
        /// </summary>
        public void EditCustInfo(IPBDictionary parm, ref String arg_msg)
        {
            // Cleared so an empty value afterwards means success.
            arg_msg = String.Empty;

            try
            {
                // Each element of "list" is parsed as an FxCompany record.
                EditCustInfoRequest request = new EditCustInfoRequest()
                {
                    token = parm.GetString("token"),
                    list = ljparser.JsonParse<List<FxCompany>>(parm.GetPBArray("list"))
                };

                // Only ErrMsg decides the outcome.
                EditCustInfoResponse response = _client.DoExcute(request) as EditCustInfoResponse;
                if (!String.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex.ToString());
                arg_msg = ex.ToString();
            }
        }
        /// <summary>
        /// 配置表查询
        /// </summary>
        public IPBDictionary GetFxConfigre(IPBDictionary parm, ref String arg_msg)
        {
            // Empty on return means all three lists were loaded.
            arg_msg = String.Empty;
            // Always returned; the three keys are added only after a successful reply.
            PBDictionary result = new PBDictionary();
            try
            {
                // Only the token is sent; the server returns the full configuration.
                GetFxConfigreRequest request = new GetFxConfigreRequest()
                {
                    token = parm.GetString("token")
                };

                // An error reply returns the empty dictionary.
                GetFxConfigreResponse response = _client.DoExcute(request) as GetFxConfigreResponse;
                if (!String.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return result;
                }
                // Three lists come back under typeList, codeList and mxList, each converted
                // through ArrFromList.
                result.SetObject("typeList", ArrFromList(response.typeList));
                result.SetObject("codeList", ArrFromList(response.codeList));
                result.SetObject("mxList", ArrFromList(response.mxList));
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex.ToString());
                arg_msg = ex.ToString();
            }
            return result;
        }
    }
}
