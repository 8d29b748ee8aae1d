/*
 * Most public methods here follow one pattern: they copy arguments (usually read by key from an
 * IPBDictionary) into a typed request, send it through this._client.DoExcute, and turn the reply
 * into a PBDictionary or ArrOfPBDictionary. Errors are handled the same way throughout. A
 * non-empty response.ErrMsg is copied into arg_msg and an empty result is returned, while an
 * exception is traced and its full text put in arg_msg, so callers check arg_msg or the bool
 * result rather than catching. Several methods read a local file into memory and split its name
 * into fileName and fileType before sending. GetpzByComidAsync instead queues work on the thread
 * pool, pushes results into other forms by reflection, and shares the static
 * AsyncClassForPz.isReady flag and the first open form's Tag dictionary.
 */
using TelteVel.Json.COM;
using TelteVel.Net.SPI.Com;
using TelteVel.Net.SPI.Client;
using TelteVel.PBCom;
using TelteVel.Text.Parser;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using TelteVel.Jdt;

namespace WelbeNex
{
    public sealed partial class FXAppCom : Form
    {
        #region 供给上下客户端调用的COM

        /// <summary>
        /// 根据物料ID获取相关的用量拆分
        /// </summary>
        /// <param name="parm"></param>
        /// <param name="arg_msg"></param>
        /// <returns></returns>
        public IPBDictionary GetFxConfigreByMtrl(IPBDictionary parm, ref string arg_msg)
        {
            // arg_msg is cleared first because an empty value after the call is the only success
            // signal this method gives. result starts empty, and that empty dictionary is what the
            // caller gets back on a service error or an exception.
            arg_msg = string.Empty;
            IPBDictionary result = new PBDictionary();
            try
            {
                DirectService.Server.Com.ROS.GetFxConfigreByMtrlRequest request = new DirectService.Server.Com.ROS.GetFxConfigreByMtrlRequest
                {
                    token = parm.GetString("token"),
                    query = parm.GetString("query"),
                };
                // A non-empty ErrMsg is how the reply reports failure. In that case none of the
                // three lists are set, so the caller receives a dictionary with no keys.
                DirectService.Server.Com.ROS.GetFxConfigreByMtrlResponse response = this._client.DoExcute(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return result;
                }
                // Each list is converted by ArrFromList and stored under its own key, so the
                // caller reads typeList, codeList and mxList separately from one result.
                result.SetObject("typeList", this.ArrFromList(response.typeList));
                result.SetObject("codeList", this.ArrFromList(response.codeList));
                result.SetObject("mxList", this.ArrFromList(response.mxList));
            }
            catch (Exception ex)
            {
                // The full exception text, stack trace included, is both traced and returned in
                // arg_msg. Any keys already set before the throw stay in result.
                Trace.Write(ex.ToString());
                arg_msg = ex.ToString();
            }
            return result;
        }

        /// <summary>
        /// 根据物料分类、销售类型、物料编码获取符合的物料列表
        /// </summary>
        /// <param name="parm"></param>
        /// <param name="arg_msg"></param>
        /// <returns></returns>
        public IPBDictionary GetMtrlByCfg(IPBDictionary parm, ref string arg_msg)
        {
            // Same shape as GetFxConfigreByMtrl, but the filter is the two integers flag and type
            // read from parm alongside the token, and the answer is a single list.
            arg_msg = string.Empty;
            IPBDictionary result = new PBDictionary();
            try
            {
                DirectService.Server.Com.ROS.GetMtrlByCfgRequest request = new DirectService.Server.Com.ROS.GetMtrlByCfgRequest
                {
                    token = parm.GetString("token"),
                    flag = parm.GetInt("flag"),
                    type = parm.GetInt("type"),
                };
                DirectService.Server.Com.ROS.GetMtrlByCfgResponse response = this._client.DoExcute(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return result;
                }
                // On success the only key is list; on failure result has no keys at all.
                result.SetObject("list", this.ArrFromList(response.list));
            }
            catch (Exception ex)
            {
                Trace.Write(ex.ToString());
                arg_msg = ex.ToString();
            }
            return result;
        }

        /// <summary>
        /// 获取表头附件pdf或excel
        /// </summary>
        /// <param name="parm"></param>
        /// <param name="arg_msg"></param>
        /// <returns></returns>
        public IPBDictionary GetConfigureCodemxFj(IPBDictionary parm, ref string arg_msg)
        {
            // The four integer ids comid, pzid_erp, printid and fxmtrlid together select the
            // attachment. Only fileName, fileType and filemd5 are copied from the reply into
            // result.
            arg_msg = string.Empty;
            IPBDictionary result = new PBDictionary();
            try
            {
                DirectService.Server.Com.ROS.GetConfigureCodemxFjRequest request = new DirectService.Server.Com.ROS.GetConfigureCodemxFjRequest
                {
                    token = parm.GetString("token"),
                    comid = parm.GetInt("comid"),
                    pzid_erp = parm.GetInt("pzid_erp"),
                    printid = parm.GetInt("printid"),
                    fxmtrlid = parm.GetInt("fxmtrlid"),
                };
                DirectService.Server.Com.ROS.GetConfigureCodemxFjResponse response = this._client.DoExcute(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return result;
                }
                result.SetString("fileName", response.fileName);
                result.SetString("fileType", response.fileType);
                result.SetString("filemd5", response.filemd5);

            }
            catch (Exception ex)
            {
                Trace.Write(ex.ToString());
                arg_msg = ex.ToString();
            }
            return result;
        }

        /// <summary>
        /// 编辑表头附件pdf或excel
        /// </summary>
        /// <param name="parm"></param>
        /// <param name="arg_msg"></param>
        /// <returns></returns>
        public IPBDictionary EditConfigureCodemxFj(IPBDictionary parm, ref string arg_msg)
        {
            // Uses the same four ids as GetConfigureCodemxFj, but also sends the content of a
            // local file named by parm's path key.
            arg_msg = string.Empty;
            IPBDictionary result = new PBDictionary();
            try
            {
                DirectService.Server.Com.ROS.EditConfigureCodemxFjRequest request = new DirectService.Server.Com.ROS.EditConfigureCodemxFjRequest
                {
                    token = parm.GetString("token"),
                    comid = parm.GetInt("comid"),
                    pzid_erp = parm.GetInt("pzid_erp"),
                    printid = parm.GetInt("printid"),
                    fxmtrlid = parm.GetInt("fxmtrlid"),
                };
                // path must be non-empty and name an existing file; otherwise the method returns
                // with a message before any request is built up further or sent.
                string path = parm.GetString("path");
                if (!string.IsNullOrEmpty(path) && File.Exists(path))
                {
                    // The whole file is loaded into request.fileData, sized from the stream
                    // length, so large files are held entirely in memory.
                    FileStream file = new FileStream(path, FileMode.Open, FileAccess.Read);
                    request.fileData = new byte[file.Length];
                    file.Read(request.fileData, 0, request.fileData.Length);
                    file.Flush();
                    file.Close();
                    FileInfo f = new FileInfo(path);
                    // Worked example: for report.v2.pdf, Name is report.v2.pdf and Extension is
                    // .pdf, so fileName becomes report.v2 and fileType .pdf with its dot. A file
                    // with no extension gets its full name and an empty fileType.
                    request.fileName = f.Name.Substring(0, f.Name.Length - f.Extension.Length);
                    request.fileType = f.Extension;
                }
                else
                {
                    // The message embeds the path as given; a null path formats as an empty pair
                    // of brackets.
                    arg_msg = string.Format("文件路径[{0}]参数有误/无法访问该文件", path);
                    return result;
                }
                DirectService.Server.Com.ROS.EditConfigureCodemxFjResponse response = this._client.DoExcute(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return result;
                }
                // filemd5 comes from the service, while fileName and fileType are echoed from the
                // request built from the local path, not taken from the reply.
                result.SetString("filemd5", response.filemd5);
                result.SetString("fileName", request.fileName);
                result.SetString("fileType", request.fileType);
            }
            catch (Exception ex)
            {
                Trace.Write(ex.ToString());
                arg_msg = ex.ToString();
            }
            return result;
        }
        #endregion

        /// <summary>
        /// 计划维护的看板单修改要求交期
        /// </summary>
        /// <param name="parm"></param>
        /// <param name="arg_msg"></param>
        /// <returns></returns>
        public void ModRequiredate(IPBDictionary parm, ref string arg_msg)
        {
            // Void method: success is visible only as arg_msg staying empty after the call.
            arg_msg = string.Empty;
            try
            {
                // task and taskmxs are converted by ljparser from the caller's dictionary and
                // array into the service's FxSaletask model and a list of FxSaletaskmx models
                // before sending.
                ROS.ModRequiredateRequest request = new ROS.ModRequiredateRequest
                {
                    token = parm.GetString("token"),
                    opemp = parm.GetString("opemp"),
                    task = ljparser.JsonParse<DirectService.Server.Com.ROS.Model.FxSaletask>(parm.GetPBDictionary("task")),
                    taskmxs = ljparser.JsonParse<List<DirectService.Server.Com.ROS.Model.FxSaletaskmx>>(parm.GetPBArray("taskmxs")),
                };
                ROS.ModRequiredateResponse response = this._client.DoExcute(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return;
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex.ToString());
                arg_msg = ex.ToString();
            }
        }
        /// <summary>
        /// 订单维护发单
        /// </summary>
        /// <param name="parm"></param>
        /// <param name="arg_msg"></param>
        /// <returns></returns>
        public void SendRpBill(IPBDictionary parm, ref string arg_msg)
        {
            arg_msg = string.Empty;
            try
            {
                // Unlike EditConfigureCodemxFj, there is no existence check. An empty or missing
                // path makes the FileStream constructor throw, the catch below puts the exception
                // text in arg_msg, and no request is sent.
                string path = parm.GetString("filepath");
                DirectService.Server.Com.ROS.Model.FxFileFj file = new DirectService.Server.Com.ROS.Model.FxFileFj();
                FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read);
                file.fileData = new byte[fs.Length];
                fs.Read(file.fileData, 0, file.fileData.Length);
                fs.Flush();
                fs.Close();
                FileInfo f = new FileInfo(path);
                // Same name split as elsewhere: for order.xlsx, fileName is order and fileType is
                // .xlsx, dot included.
                file.fileName = f.Name.Substring(0, f.Name.Length - f.Extension.Length);
                file.fileType = f.Extension;
                // The file travels inside the FxRpBill model together with the operator, the
                // operation date, the effectDateA to effectDateZ range and targetid, all read from
                // parm.
                ROS.SendRpBillRequest request = new ROS.SendRpBillRequest
                {
                    token = parm.GetString("token"),
                    rpbill = new ROS.Model.FxRpBill
                    {
                        opdate = parm.GetDateTime("opdate"),
                        opemp = parm.GetString("opemp"),
                        effectDateA = parm.GetDateTime("effectDateA"),
                        effectDateZ = parm.GetDateTime("effectDateZ"),
                        targetid = parm.GetInt("targetid"),
                        file = file
                    },
                };
                ROS.SendRpBillResponse response = this._client.DoExcute(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return;
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex.ToString());
                arg_msg = ex.ToString();
            }
        }

        /// <summary>
        /// 编辑物料信息
        /// </summary>
        /// <param name="token"></param>
        /// <param name="mtrls"></param>
        /// <param name="arg_msg"></param>
        public void EditMtrlInfo(string token, IPBArray mtrls, ref string arg_msg)
        {
            // Takes the token and the material array as separate arguments instead of a parm
            // dictionary. The array is converted to a list of MtrlItem models by ljparser.
            arg_msg = string.Empty;
            try
            {
                ROS.EditMtrlInfoRequest request = new ROS.EditMtrlInfoRequest
                {
                    token = token,
                    mtrls = ljparser.JsonParse<List<DirectService.Server.Com.Models.MtrlItem>>(mtrls),
                };
                ROS.EditMtrlInfoResponse response = this._client.DoExcute(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return;
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex.ToString());
                arg_msg = ex.ToString();
            }
        }



        /// <summary>
        /// 任务单编辑时提交附件数据
        /// </summary>
        /// <param name="parm"></param>
        /// <param name="arg_msg"></param>
        /// <returns></returns>
        public bool UploadSaletaskFiles(IPBDictionary parm, ref string arg_msg)
        {
            // arg_msg is never cleared here, so on success it keeps whatever the caller passed in;
            // the bool result is the success signal. One request can carry an upload, a deletion,
            // or both.
            try
            {
                DirectService.Server.Excutor.SCC.UploadSaletaskFilesRequest request = new DirectService.Server.Excutor.SCC.UploadSaletaskFilesRequest();
                string path = parm.GetString("filePath");
                // The file is optional. With no usable path, request.files is left as the request
                // type created it, and the call still carries the ids and any deletion.
                if (!string.IsNullOrEmpty(path) && File.Exists(path))
                {
                    FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read);
                    DirectService.Server.Com.ROS.Model.FxFileFj fxFile = new DirectService.Server.Com.ROS.Model.FxFileFj();
                    fxFile.fileData = new byte[fs.Length];
                    fs.Read(fxFile.fileData, 0, fxFile.fileData.Length);
                    fs.Flush();
                    fs.Close();
                    FileInfo f = new FileInfo(path);
                    fxFile.fileName = f.Name.Substring(0, f.Name.Length - f.Extension.Length);
                    fxFile.fileType = f.Extension;
                    request.files = new List<DirectService.Server.Com.ROS.Model.FxFileFj>() { fxFile };
                }
                // Only a positive deletePrintid adds a deletion; 0 or a negative value sends none.
                // At most one file and one deletion go per call, each wrapped in a one-element
                // list.
                int deletePrintid = parm.GetInt("deletePrintid");
                if (deletePrintid > 0)
                {
                    request.deletePrintids = new List<int>() { deletePrintid };
                }
                request.token = parm.GetString("token");
                request.taskid = parm.GetInt("taskid");
                request.tid = parm.GetString("tid");
                request.printid = parm.GetInt("printid");
                DirectService.Server.Excutor.SCC.UploadSaletaskFilesResponse response = this._client.DoExcute(request);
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
        /// 设定人员所属区域
        /// </summary>
        /// <param name="token"></param>
        /// <param name="users"></param>
        /// <param name="coms"></param>
        /// <param name="arg_msg"></param>
        /// <returns></returns>
        public bool SetCompanyWithUsers(string token, IPBArray users, IPBArray coms, ref string arg_msg)
        {
            try
            {
                // Both arrays are converted into lists of FxUser and FxCompany models and sent in
                // one request. As in UploadSaletaskFiles, arg_msg is only written on failure and
                // the bool result tells success.
                ROS.SetCompanyWithUsersRequest request = new ROS.SetCompanyWithUsersRequest
                {
                    token = token,
                    userList = ljparser.JsonParse<List<DirectService.Server.Com.ROS.Model.FxUser>>(users),
                    comList = ljparser.JsonParse<List<DirectService.Server.Com.ROS.Model.FxCompany>>(coms),
                };
                ROS.SetCompanyWithUsersResponse response = this._client.DoExcute(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return false;
                }
                return true;
            }
            catch(Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 撤销人员所属区域
        /// </summary>
        /// <param name="token"></param>
        /// <param name="users"></param>
        /// <param name="coms"></param>
        /// <param name="arg_msg"></param>
        /// <returns></returns>
        public bool DelCompanyWithUsers(string token, IPBArray users, IPBArray coms, ref string arg_msg)
        {
            try
            {
                // Mirror of SetCompanyWithUsers, with the same arguments, conversion and error
                // handling, sent as a DelCompanyWithUsersRequest.
                ROS.DelCompanyWithUsersRequest request = new ROS.DelCompanyWithUsersRequest
                {
                    token = token,
                    userList = ljparser.JsonParse<List<DirectService.Server.Com.ROS.Model.FxUser>>(users),
                    comList = ljparser.JsonParse<List<DirectService.Server.Com.ROS.Model.FxCompany>>(coms)
                };
                ROS.DelCompanyWithUsersResponse response = this._client.DoExcute(request);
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
        /// 获取人员所属区域，为设置提供数据,也可给后续其它平台提供参数
        /// </summary>
        /// <param name="token"></param>
        /// <param name="userid"></param>
        /// <returns></returns>
        public IArrOfPBDictionary GetCompanyRange(string token, int userid, ref string arg_msg)
        {
            // arg_msg is not cleared here, so a caller that tests it afterwards has to empty it
            // first. The result stays an empty array on any error.
            ArrOfPBDictionary result = new ArrOfPBDictionary();
            try
            {
                ROS.GetCompanyRangeRequest request = new ROS.GetCompanyRangeRequest
                {
                    token = token,
                    userid = userid,
                };
                ROS.GetCompanyRangeResponse response = this._client.DoExcute(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return result;
                }
                // result is replaced by the converted companies list, so the empty array created
                // above is returned only on failure.
                result = this.ArrFromList(response.companies);
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
            return result;
        }

        /// <summary>
        /// 通过区域获取区域内用户，为设置提供数据
        /// </summary>
        /// <param name="token"></param>
        /// <param name="comid"></param>
        /// <returns></returns>
        public IArrOfPBDictionary GetUsersByCompanyRange(string token, int comid, ref string arg_msg)
        {
            // Reverse of GetCompanyRange: takes a company id and returns the users list, with the
            // same error handling and the same uncleared arg_msg.
            ArrOfPBDictionary result = new ArrOfPBDictionary();
            try
            {
                ROS.GetUsersByCompanyRangeRequest request = new ROS.GetUsersByCompanyRangeRequest
                {
                    token = token,
                    comid = comid,
                };
                ROS.GetUsersByCompanyRangeResponse response = this._client.DoExcute(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return result;
                }
                result = this.ArrFromList(response.users);
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
            return result;
        }



        /// <summary>
        /// 更新看板单明细的条码
        /// </summary>
        /// <param name="parm"></param>
        /// <param name="arg_msg"></param>
        public void UpdateTaskmxBarcode(IPBDictionary parm, ref string arg_msg)
        {
            arg_msg = string.Empty;
            try
            {
                // flag is passed through untouched, along with the operator and the barcode list
                // converted to FxBarcode models. Nothing from a successful reply is returned to
                // the caller.
                DirectService.Server.Com.ROS.UpdateTaskmxBarcodeRequest request = new DirectService.Server.Com.ROS.UpdateTaskmxBarcodeRequest
                {
                    token = parm.GetString("token"),
                    opemp = parm.GetString("opemp"),
                    flag = parm.GetInt("flag"),
                    list = ljparser.JsonParse<List<DirectService.Server.Com.ROS.Model.FxBarcode>>(parm.GetPBArray("list")),
                };
                DirectService.Server.Com.ROS.UpdateTaskmxBarcodeResponse response = this._client.DoExcute(request);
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
        /// Sends an activity record with an optional attachment, plus the local image files that
        /// img tags inside its detail text point to.
        /// </summary>
        public void EditFxActivity(IPBDictionary parm, ref string arg_msg)
        {
            arg_msg = string.Empty;
            try
            {
                // activity is built from the caller's dictionary; the attachment fields set below
                // overwrite whatever it carried for them.
                DirectService.Server.Com.ROS.Model.FxActivity activity = ljparser.JsonParse<DirectService.Server.Com.ROS.Model.FxActivity>(parm.GetPBDictionary("activity"));
                string path = parm.GetString("filepath");
                // Without a usable path, only filedata is cleared to null; fileName and fileType
                // keep the values parsed from the dictionary.
                if (!string.IsNullOrEmpty(path) && File.Exists(path))
                {
                    FileStream file = new FileStream(path, FileMode.Open, FileAccess.Read);
                    activity.filedata = new byte[file.Length];
                    file.Read(activity.filedata, 0, activity.filedata.Length);
                    file.Flush();
                    file.Close();
                    FileInfo f = new FileInfo(path);
                    activity.fileName = f.Name.Substring(0, f.Name.Length - f.Extension.Length);
                    activity.fileType = f.Extension;
                }
                else
                {
                    activity.filedata = null;
                }
                // detail must not be null, because Regex.Matches throws on null. That throw lands
                // in the catch and nothing is sent.
                string detail = activity.detail;
                List<DirectService.Server.Com.ROS.Model.FxFileFj> pics = new List<DirectService.Server.Com.ROS.Model.FxFileFj>();
                Regex regex = new Regex("<img.*?src\\s*=\\s*['\"](file:[\\\\/]*)?(.*?)['\"].*?>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
                MatchCollection matches = regex.Matches(detail);
                foreach (Match item in matches)
                {
                    string sub = item.Groups[1].ToString();
                    string pic = item.Groups[2].ToString();
                    if (pic.ToLower().StartsWith("http"))
                    {
                    }
                    else
                    {
                        // A local source that does not exist is skipped without any message, so
                        // the request carries only images that could be read.
                        if (!File.Exists(pic))
                        {
                            continue;
                        }
                        // Each image is read whole, and the using block closes the stream even if
                        // the read throws.
                        using (FileStream f = new FileStream(pic, FileMode.Open, FileAccess.Read))
                        {
                            byte[] data = new byte[f.Length];
                            f.Read(data, 0, data.Length);
                            pics.Add(new DirectService.Server.Com.ROS.Model.FxFileFj
                            {
                                fileName = sub + pic,
                                fileData = data,
                            });
                        }
                    }
                }
                // pics is sent even when empty, which happens when detail holds no readable local
                // images.
                DirectService.Server.Com.ROS.EditFxActivityRequest request = new DirectService.Server.Com.ROS.EditFxActivityRequest
                {
                    token = parm.GetString("token"),
                    opemp = parm.GetString("opemp"),
                    activity = activity,
                    files = pics
                };
                DirectService.Server.Com.ROS.EditFxActivityResponse response = this._client.DoExcute(request);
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


        #region  任务单通知

        /// <summary>
        /// 采购进行中（含备货）的看板
        /// </summary>
        /// <param name="token"></param>
        /// <param name="arg_msg"></param>
        /// <returns></returns>
        public IArrOfPBDictionary GetBuyToDoList(string token, ref string arg_msg)
        {
            // Only the token is sent; the packets member of the reply becomes the result array.
            arg_msg = string.Empty;
            ArrOfPBDictionary result = new ArrOfPBDictionary();
            try
            {
                DirectService.Server.Com.ROS.GetBuyToDoListRequest request = new DirectService.Server.Com.ROS.GetBuyToDoListRequest
                {
                    token = token,
                };
                DirectService.Server.Com.ROS.GetBuyToDoListResponse response = this._client.DoExcute(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return result;
                }
                result = this.ArrFromList(response.packets);
            }
            catch(Exception ex)
            {
                Trace.Write(ex.ToString());
                arg_msg = ex.ToString();
            }
            return result;
        }

        /// <summary>
        /// 采购已完成的看板
        /// </summary>
        /// <param name="token"></param>
        /// <param name="arg_msg"></param>
        /// <returns></returns>
        public IArrOfPBDictionary GetBuyDoneList(string token, ref string arg_msg)
        {
            // Same as GetBuyToDoList except for the request type; both return the reply's packets
            // member.
            arg_msg = string.Empty;
            ArrOfPBDictionary result = new ArrOfPBDictionary();
            try
            {
                DirectService.Server.Com.ROS.GetBuyDoneListRequest request = new DirectService.Server.Com.ROS.GetBuyDoneListRequest
                {
                    token = token,
                };
                DirectService.Server.Com.ROS.GetBuyDoneListResponse response = this._client.DoExcute(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return result;
                }
                result = this.ArrFromList(response.packets);
            }
            catch (Exception ex)
            {
                Trace.Write(ex.ToString());
                arg_msg = ex.ToString();
            }
            return result;
        }

        /// <summary>
        /// 获取单价变更记录
        /// </summary>
        /// <param name="token"></param>
        /// <param name="arg_msg"></param>
        /// <returns></returns>
        public IPBDictionary GetSptPriceChange(string token, int pageSize, int pageNum, int billtype, string dateA, string dateZ, string likeStr, ref string arg_msg)
        {
            // Paging and filters go through as given: pageSize, pageNum, billtype, the dateA to
            // dateZ range as strings, and likeStr. Nothing is checked or converted here, so date
            // format and page numbering are whatever the service accepts.
            arg_msg = string.Empty;
            IPBDictionary result = new PBDictionary();
            try
            {
                DirectService.Server.Com.ROS.GetSptPriceChangeRequest request = new DirectService.Server.Com.ROS.GetSptPriceChangeRequest
                {
                    token = token,
                    pageSize = pageSize,
                    pageNum = pageNum,
                    billtype = billtype,
                    dateA = dateA,
                    dateZ = dateZ,
                    likeStr = likeStr
                };
                DirectService.Server.Com.ROS.GetSptPriceChangeResponse response = this._client.DoExcute(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return result;
                }
                // The whole response object is converted by ljparser instead of picking one list.
                // The caller therefore gets a dictionary built from the reply's members rather
                // than a bare array.
                result = ljparser.JsonParse<PBDictionary>(response);
            }
            catch(Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
            return result;
        }

        /// <summary>
        /// 获取某条单价变更记录的物料明细
        /// </summary>
        /// <param name="token"></param>
        /// <param name="billid"></param>
        /// <param name="arg_msg"></param>
        /// <returns></returns>
        public IArrOfPBDictionary GetSptPriceChangemx(string token, int billid,ref string arg_msg)
        {
            // Companion of GetSptPriceChange: billid picks one change record, and that record's
            // mxs list is returned.
            arg_msg = string.Empty;
            ArrOfPBDictionary result = new ArrOfPBDictionary();
            try
            {
                DirectService.Server.Com.ROS.GetSptPriceChangemxRequest request = new DirectService.Server.Com.ROS.GetSptPriceChangemxRequest
                {
                    token = token,
                    billid = billid
                };
                DirectService.Server.Com.ROS.GetSptPriceChangemxResponse response = this._client.DoExcute(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return result;
                }
                result = this.ArrFromList(response.mxs);
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
            return result;
        }

        /// <summary>
        /// Token-only query that returns the reply's list member as an array. On error the array is
        /// empty and arg_msg holds the message.
        /// </summary>
        public IArrOfPBDictionary GetMySptList(string token, ref string arg_msg)
        {
            arg_msg = string.Empty;
            ArrOfPBDictionary result = new ArrOfPBDictionary();
            try
            {
                DirectService.Server.Com.ROS.GetMySptListRequest request = new DirectService.Server.Com.ROS.GetMySptListRequest
                {
                    token = token
                };
                DirectService.Server.Com.ROS.GetMySptListResponse response = this._client.DoExcute(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return result;
                }
                result = this.ArrFromList(response.list);
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
            return result;
        }

        /// <summary>
        /// Takes a sptcomid and returns the reply's mtrltypes list, with the same error handling as
        /// the other array lookups.
        /// </summary>
        public IArrOfPBDictionary GetSptMtrltypeBySptcomid(string token, int sptcomid, ref string arg_msg)
        {
            arg_msg = string.Empty;
            ArrOfPBDictionary result = new ArrOfPBDictionary();
            try
            {
                DirectService.Server.Com.ROS.GetSptMtrltypeBySptcomidRequest request = new DirectService.Server.Com.ROS.GetSptMtrltypeBySptcomidRequest
                {
                    token = token,
                    sptcomid = sptcomid
                };
                DirectService.Server.Com.ROS.GetSptMtrltypeBySptcomidResponse response = this._client.DoExcute(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return result;
                }
                result = this.ArrFromList(response.mtrltypes);
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
            return result;
        }

        /// <summary>
        /// Unpaged form of the material query: only token, mtrltypeid and sonflag are set.
        /// GetSptMtrlWithPageSize uses the same request type with the paging fields filled in as
        /// well.
        /// </summary>
        public IArrOfPBDictionary GetSptMtrl(string token, int mtrltypeid, int sonflag, ref string arg_msg)
        {
            arg_msg = string.Empty;
            ArrOfPBDictionary result = new ArrOfPBDictionary();
            try
            {
                DirectService.Server.Com.ROS.GetSptMtrlRequest request = new DirectService.Server.Com.ROS.GetSptMtrlRequest
                {
                    token = token,
                    mtrltypeid = mtrltypeid,
                    sonflag = sonflag
                };
                DirectService.Server.Com.ROS.GetSptMtrlResponse response = this._client.DoExcute(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return result;
                }
                result = this.ArrFromList(response.mtrls);
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
            return result;
        }

        /// <summary>
        /// Paged form of GetSptMtrl that reads all inputs from parm. It returns the page under list
        /// and the page count under allpages, so the caller can keep pagenum within range.
        /// </summary>
        public IPBDictionary GetSptMtrlWithPageSize(IPBDictionary parm, ref string arg_msg)
        {
            arg_msg = string.Empty;
            IPBDictionary result = new PBDictionary();
            try
            {
                DirectService.Server.Com.ROS.GetSptMtrlRequest request = new DirectService.Server.Com.ROS.GetSptMtrlRequest
                {
                    token = parm.GetString("token"),
                    mtrltypeid = parm.GetInt("mtrltypeid"),
                    sonflag = parm.GetInt("sonflag"),
                    pagesize = parm.GetInt("pagesize"),
                    pagenum = parm.GetInt("pagenum"),
                    likeStr = parm.GetString("likeStr")
                };
                DirectService.Server.Com.ROS.GetSptMtrlResponse response = this._client.DoExcute(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return result;
                }
                result.SetObject("list", this.ArrFromList(response.mtrls));
                // AllPages comes straight from the reply; on error neither list nor allpages is
                // present.
                result.SetInt("allpages", response.AllPages);
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
            return result;
        }

        #endregion

        #region 按客户拿料品类清单

        /// <summary>
        /// 按客户查出该客户的料品,可通过配合线条件筛选当前物流均衡是否需要拿料
        /// </summary>
        /// <param name="token"></param>
        /// <param name="comid"></param>
        /// <param name="selectTable"></param>
        public void GetpzByComidAsync(string token, int comid, int selectTable, ref string arg_msg)
        {
            // Cleared here; it gets a value only if queuing the work throws, never from failures
            // inside the queued work.
            arg_msg = string.Empty;
            try
            {
                // Set false before queuing, so it is already false when this method returns, and
                // it stays false until something sets it back.
                AsyncClassForPz.isReady = false;
                // The work runs on a thread-pool thread, and each window is refreshed on the
                // thread of the first open form, so this method returns before any window has
                // been refreshed. arg_msg only carries failures hit while queuing; failures inside
                // the work are only traced and reset AsyncClassForPz.isReady.
                ThreadPool.QueueUserWorkItem(s => {
                    MethodInvoker mi = new MethodInvoker(delegate {
                        try
                        {
                            string msg = string.Empty;
                            // Results are routed through the first open form. Its Tag must be a
                            // Dictionary of keys to objects, and each value is a target called by
                            // reflection. With no open form, indexing throws and the catch below
                            // resets isReady.
                            Form j = Application.OpenForms[0];
                            Dictionary<string, object> obj = j.Tag as Dictionary<string, object>;
                            if (obj == null)
                            {
                                // The message points at the app_path node in the executable's
                                // .config file; the throw goes to the catch below like any other
                                // failure.
                                throw new Exception("请确保路径" + Application.ExecutablePath + ".config中有配置app_path节点");
                            }
                            // ifshow.ini is read whole from the application's base directory. A
                            // missing file throws FileNotFoundException, which is handled by the
                            // same catch.
                            StreamReader sr = new StreamReader(AppDomain.CurrentDomain.BaseDirectory + @"ifshow.ini", Encoding.Default);
                            string ifshow = sr.ReadToEnd();
                            sr.Close();
                            IPBDictionary pb = new PBDictionary();
                            // The comparison is exact: content of 1 followed by a newline does not
                            // equal "1", so the extra pass below is skipped.
                            if (ifshow == "1")
                            {
                                // With ifshow on, a first query always uses table 1, and its
                                // result goes to the FX entry's AsyncForPZsum with "1". A missing
                                // FX key throws KeyNotFoundException.
                                pb = AsyncClassForPz.GetPzForFH(token, comid, 1, ref msg);
                                if (!string.IsNullOrEmpty(msg))
                                {
                                    throw new Exception(msg);
                                }
                                // j.Invoke runs the call on the thread that owns j and waits for
                                // it to finish, so targets are updated one after another, and an
                                // exception inside comes back to this thread.
                                j.Invoke((MethodInvoker)delegate { obj["FX"].GetType().InvokeMember("AsyncForPZsum", BindingFlags.InvokeMethod, null, obj["FX"], new object[] { pb, "1" }); });
                            }
                            // msg is passed by ref again. It is empty at this point, because any
                            // earlier non-empty value would already have thrown.
                            pb = AsyncClassForPz.GetPzForFH(token, comid, selectTable, ref msg);
                            if (!string.IsNullOrEmpty(msg))
                            {
                                throw new Exception(msg);
                            }
                            // Every entry, FX included, receives the selectTable result. When
                            // ifshow is on, FX has already had the table 1 result before this
                            // loop.
                            foreach (KeyValuePair<string, object> item in obj)
                            {
                                // MAIN, FX-ArrivedWarn, FX-Notice and Configure receive the
                                // dictionary itself through AsyncForPZsum. Every other entry
                                // receives AsyncForPZ with pb turned into a string by
                                // SerializeHelper.MyToString.
                                if (((item.Key != "MAIN") && (item.Key != "FX-ArrivedWarn")) && (item.Key != "FX-Notice") && (item.Key != "Configure"))
                                {
                                    j.Invoke((MethodInvoker)delegate { item.Value.GetType().InvokeMember("AsyncForPZ"
                                                        , BindingFlags.InvokeMethod, null, item.Value, new object[] { SerializeHelper.MyToString(pb) }); });
                                }
                                else
                                {
                                    // MAIN gets "0" and the other three keys get "1"; for example,
                                    // FX-Notice is called as AsyncForPZsum(pb, "1").
                                    string str = item.Key == "MAIN" ? "0" : "1";
                                    j.Invoke((MethodInvoker)delegate { item.Value.GetType().InvokeMember("AsyncForPZsum", BindingFlags.InvokeMethod, null, item.Value, new object[] { pb, str }); });
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            // Any failure stops the loop, so entries after the failing one are not
                            // updated while earlier ones keep their new data.
                            AsyncClassForPz.isReady = true;
                            Trace.Write(e.ToString());
                        }
                    }
                );
                    mi.Invoke();
                }
            );
            }
            catch (Exception e)
            {
                // Reached only when queuing itself fails. No work will run, so isReady is restored
                // and the message is handed back to the caller.
                AsyncClassForPz.isReady = true;
                Trace.Write(e.ToString());
                arg_msg = e.ToString();
            }
        }
        #endregion
    }
}
