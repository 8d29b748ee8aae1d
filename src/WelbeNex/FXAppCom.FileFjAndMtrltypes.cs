/*
 * Passes calls that arrive as IPBDictionary and IPBArray parameters with a ref arg_msg error
 * string on to the remote service behind _client. Each method builds a request, sends it with
 * DoExcute, and reports failure by copying the response's ErrMsg or the caught exception text into
 * arg_msg. UpdateFileFj works in two steps: it reads attachment rows and bytes from the database
 * at _connStringFj and sends only metadata with digests. It then hands a FileMngForm task the
 * bytes for the file IDs listed in the reply. The PushFiles methods load the bytes for each file
 * and send everything in one request. Lookup methods return an empty array or dictionary on
 * failure, while change methods return false.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using TelteVel.Net.SPI.Client;
using TelteVel.PBCom;
using TelteVel.Text.Parser;
using DirectService.Server.Com.ROS;
using DirectService.Server.Com.Models;
using TelteVel.Jdt;
using System.Data.SqlClient;
using DirectService.Server.Com.ROS.Model;
using System.Text.RegularExpressions;
using TelteVel.Tools.Encry;
using WelbeNex.ROS;

namespace WelbeNex
{
    public sealed partial class FXAppCom : Form
    {
        #region 接口
        /// <summary>
        /// Sends attachment records for the given IDs in two steps: first metadata with a digest of
        /// each file, then the bytes, but only for the file IDs the service lists, through a queued
        /// task. Expects parm to hold "mtrlids" (array), "classid", "token", "opemp" and "mode". On
        /// success arg_msg stays empty; database, lookup and service failures are reported through
        /// arg_msg rather than thrown.
        /// </summary>
        public void UpdateFileFj(IPBDictionary parm, ref string arg_msg)
        {
            // Cleared first so an empty arg_msg on return means no step reported an error.
            arg_msg = string.Empty;
            // Checked before any parsing, because both the query below and the byte lookup depend
            // on this database.
            if (string.IsNullOrEmpty(_connStringFj))
            {
                arg_msg = "dll未设置附件数据库连接";
                return;
            }
            // A null or empty list stops here; with IDs such as [5, 9] the query below runs twice,
            // once per ID, on the same open connection.
            List<int> mtrlids = ljparser.JsonParse<List<int>>(parm.GetPBArray("mtrlids"));
            if (mtrlids == null || mtrlids.Count <= 0)
            {
                arg_msg = "物料ID参数有误,请联系开发人员";
                return;
            }
            int classid = parm.GetInt("classid");
            // Only positive class IDs reach the query.
            if (classid <= 0)
            {
                arg_msg = "附件类型ID参数有误,请联系开发人员";
                return;
            }
            // fjs carries the metadata sent in the first request; fileDatas keeps the bytes keyed
            // by FileID so the second step can pick only the files the service names.
            List<FxFileFj> fjs = new List<FxFileFj>();
            Dictionary<int, byte[]> fileDatas = new Dictionary<int, byte[]>();
            // One digest helper is reused for every row read below.
            MD5 md5 = new MD5();
            try
            {
                using (SqlConnection myConn = new SqlConnection(_connStringFj))
                using (SqlCommand myCmd = myConn.CreateCommand())
                {
                    myConn.Open();
                    // The text is set once, outside the loop, and only the parameter values change
                    // per ID. The constant 201 here must match the billtype written into each
                    // record below.
                    myCmd.CommandText = @"
                    SELECT FileID,DisplayName,FileName,FileType,Dscrp,FileData
                    FROM U_File
                    WHERE ClassID = @classid
                        AND billtype = 201
                        AND relid = @mtrlid";
                    foreach (int mtrlid in mtrlids)
                    {
                        // Parameters from the previous ID are removed before they are added again;
                        // otherwise the collection would hold each name twice.
                        myCmd.Parameters.Clear();
                        myCmd.Parameters.AddWithValue("@classid", classid);
                        myCmd.Parameters.AddWithValue("@mtrlid", mtrlid);
                        using (SqlDataReader mySdr = myCmd.ExecuteReader())
                        {
                            while (mySdr.Read())
                            {
                                int fileid = Convert.ToInt32(mySdr["FileID"]);
                                // FileData is cast directly, so a NULL column raises
                                // InvalidCastException, which the outer catch reports through
                                // arg_msg.
                                byte[] fileData = (byte[])mySdr["FileData"];
                                string filemd5 = md5.GetMD5(fileData);
                                // Dictionary.Add throws on a repeated FileID, which ends the whole
                                // call through the catch; each row must therefore appear only
                                // once.
                                fileDatas.Add(fileid, fileData);
                                // The record carries the database IDs in the *_erp fields plus the
                                // digest, but no bytes; those stay in fileDatas until the service
                                // asks for them.
                                fjs.Add(new FxFileFj()
                                {
                                    fileid_erp = fileid,
                                    relid_erp = mtrlid,
                                    classid_erp = classid,
                                    billtype = 201,
                                    displayName = mySdr["DisplayName"].ToString(),
                                    fileName = mySdr["FileName"].ToString(),
                                    fileType = mySdr["FileType"].ToString(),
                                    dscrp = mySdr["Dscrp"].ToString(),
                                    filemd5 = filemd5
                                });
                            }
                        }

                    }
                }
                // token, opemp and mode are forwarded from parm as they are; fileFjs holds every
                // row read, across all IDs.
                UpdateFileFjRequest request = new UpdateFileFjRequest() { token = parm.GetString("token"), fileFjs = fjs, opemp = parm.GetString("opemp"), mode = parm.GetInt("mode") };
                UpdateFileFjResponse result = _client.DoExcute<UpdateFileFjResponse>(request);
                // A service error ends the call here, before any bytes are looked up or queued.
                if (!string.IsNullOrEmpty(result.ErrMsg))
                {
                    arg_msg = result.ErrMsg;
                    return;
                }
                // The reply's fileids decide which bytes are sent; if the list is empty, nothing
                // is queued and the success box is shown directly.
                if (result.fileids.Count > 0)
                {
                    List<byte[]> files = new List<byte[]>();
                    // Bytes are added in the order of result.fileids, so fileids [12, 7] gives
                    // [bytes of 12, bytes of 7]. An ID that was not read above throws
                    // KeyNotFoundException, which the catch below reports.
                    foreach (int fileid in result.fileids)
                    {
                        files.Add(fileDatas[fileid]);
                    }
                    // Hands the bytes to a FileMngForm task. Errors raised inside that task appear
                    // in the task window, while arg_msg carries only what this call or AddTask
                    // reports.
                    UpdateFileFjAsync(request.token, files, ref arg_msg);
                    if (!string.IsNullOrEmpty(arg_msg))
                    {
                        return;
                    }
                }
                else
                {
                    // Shown only when the service requested no file bytes.
                    MessageBox.Show("上传成功!");                    
                }

            }
            catch (Exception ex)
            {
                // The full exception text, including the stack trace, goes both to Trace and back
                // to the caller.
                Trace.Write(ex.ToString());
                arg_msg = ex.ToString();
            }
        }

        /// <summary>
        /// Wraps the byte upload in a FileMngForm task. token and the byte list are captured by the
        /// lambda, which receives the task's jdt argument and passes it on to DoExcute.
        /// </summary>
        private void UpdateFileFjAsync(string token, List<byte[]> fileDatas, ref string arg_msg)
        {
            // Cleared so that UpdateFileFj can treat a non-empty value as a failure to queue.
            arg_msg = string.Empty;
            try
            {
                string taskname = "上传附件至协同系统";
                FileMngForm.AddTask(taskname, (jdt) =>
                {
                    // Only the token and the bytes travel in this request; the file metadata went
                    // out earlier in UpdateFileFjRequest.
                    UpdateFileFjFilesRequest updateFileFjFilesRequest = new UpdateFileFjFilesRequest() { token = token, filedatas = fileDatas };
                    // A service error during the byte upload is thrown, so the task window shows it
                    // on the task's row.
                    UpdateFileFjFilesResponse updateFileFjFilesResponse = _client.DoExcute<UpdateFileFjFilesResponse>(updateFileFjFilesRequest, jdt); //上传文件
                    if (!string.IsNullOrEmpty(updateFileFjFilesResponse.ErrMsg)) throw new Exception(updateFileFjFilesResponse.ErrMsg);
                }, ref arg_msg);
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
        }
        /// <summary>
        /// Upload path marked obsolete in favour of UpdateFileFj. It checks the database setting,
        /// then queues one task that loads and sends every file's bytes in a single request.
        /// </summary>
        [Obsolete("停用,改用UpdateFileFj")]
        public void PushFilesAsync(IPBDictionary parm, ref string arg_msg)
        {
            arg_msg = string.Empty;
            // The connection check happens here, before queuing, since PushFilesInternal does not
            // repeat it.
            if (string.IsNullOrEmpty(_connStringFj))
            {
                arg_msg = "dll未设置附件数据库连接";
                return;
            }
            try
            {
                string taskname = "上传附件至协同系统";
                // An error inside the queued task is thrown, so the task window shows it on the
                // task's row.
                FileMngForm.AddTask(taskname, (jdt) =>
                {
                    // A fresh local message is used because C# does not let a lambda capture a ref
                    // parameter such as arg_msg.
                    string msg = string.Empty;
                    PushFilesInternal(parm, ref msg, jdt);
                    if (!string.IsNullOrEmpty(msg)) throw new Exception(msg);
                }, ref arg_msg);
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
        }
        /// <summary>
        /// Runs the same work as PushFilesAsync but directly, without a task, so jdt stays null.
        /// </summary>
        [Obsolete("停用,改用UpdateFileFj")]
        private void PushFiles(IPBDictionary parm, ref string arg_msg)
        {
            PushFilesInternal(parm, ref arg_msg);
        }
        /// <summary>
        /// Expects parm to hold "token", "opemp" and a "files" array whose entries carry
        /// fileid_erp. It fills in each entry's bytes from the database, then sends all entries in
        /// one request.
        /// </summary>
        [Obsolete("停用,改用UpdateFileFj")]
        private void PushFilesInternal(IPBDictionary parm, ref string arg_msg, IJdt jdt = null)
        {
            try
            {
                string token = parm.GetString("token");
                string opemp = parm.GetString("opemp");
                // Entries are parsed whole, so whatever metadata fields the caller supplied go to
                // the service unchanged; only fileData is filled here.
                List<FxFileFj> files = ljparser.JsonParse<List<FxFileFj>>(parm.GetArrOfPBDictionary("files"));
                using (SqlConnection myConn = new SqlConnection(_connStringFj))
                using (SqlCommand myCmd = myConn.CreateCommand())
                {
                    myConn.Open();
                    for (int i = 0; i < files.Count; i++)
                    {
                        myCmd.CommandText = "select FileData    from U_File    where FileID = @fileid";
                        // Cleared on each pass so every query carries exactly one @fileid.
                        myCmd.Parameters.Clear();
                        myCmd.Parameters.AddWithValue("@fileid", files[i].fileid_erp);
                        // ExecuteScalar returns null when no row matches, which leaves fileData
                        // null; a NULL column value throws InvalidCastException, which the catch
                        // below reports.
                        files[i].fileData = (byte[])myCmd.ExecuteScalar();
                    }
                }
                PushFilesRequest request = new PushFilesRequest() { token = token, Opemp = opemp, Files = files };
                // jdt is null on the PushFiles path and is the task's own argument on the
                // PushFilesAsync path.
                PushFilesResponse result = _client.DoExcute<PushFilesResponse>(request, jdt);
                if (!string.IsNullOrEmpty(result.ErrMsg))
                {
                    arg_msg = result.ErrMsg;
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
        /// Sends "token" and "interval" from parm to the service; arg_msg is empty on success and
        /// holds the service error or exception text otherwise.
        /// </summary>
        public void EditFxCompanyInterval(IPBDictionary parm, ref string arg_msg)
        {
            arg_msg = string.Empty;
            try
            {
                EditFxCompanyIntervalRequest request = new EditFxCompanyIntervalRequest()
                {
                    token = parm.GetString("token"),
                    interval = parm.GetInt("interval")
                };
                EditFxCompanyIntervalResponse result = _client.DoExcute<EditFxCompanyIntervalResponse>(request);
                if (!string.IsNullOrEmpty(result.ErrMsg))
                {
                    arg_msg = result.ErrMsg;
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
        /// Sends four price lists read from parms in one request, with the same arg_msg contract as
        /// EditFxCompanyInterval.
        /// </summary>
        public void AddMtrlPrice(IPBDictionary parms, ref string arg_msg)
        {
            arg_msg = string.Empty;
            try
            {
                // All four arrays are parsed before anything is sent, so a malformed array ends
                // the call in the catch without contacting the service.
                AddMtrlPriceRequest request = new AddMtrlPriceRequest()
                {
                    token = parms.GetString("token"),
                    priceOrder = ljparser.JsonParse<List<FxPriceOrder>>(parms.GetPBArray("priceOrder")),
                    cusPricelistMx = ljparser.JsonParse<List<FxCusPricelistMx>>(parms.GetPBArray("cusPricelistMx")),
                    salePriceList = ljparser.JsonParse<List<FxSalePriceList>>(parms.GetPBArray("salePriceList")),
                    salePriceMx = ljparser.JsonParse<List<FxSalePriceMx>>(parms.GetPBArray("salePriceMx"))
                };
                AddMtrlPriceResponse result = _client.DoExcute<AddMtrlPriceResponse>(request);
                if (!string.IsNullOrEmpty(result.ErrMsg))
                {
                    arg_msg = result.ErrMsg;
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
        /// Copies the rights of one user to several others in a single request.
        /// </summary>
        public void CopyUserPower(IPBDictionary parm, ref string arg_msg)
        {
            arg_msg = string.Empty;
            try
            {
                // "touserids" is parsed into a list of IDs, while "fromuserid" is read as a single
                // int.
                CopyUserPowerRequest request = new CopyUserPowerRequest()
                {
                    token = parm.GetString("token"),
                    fromUserid = parm.GetInt("fromuserid"),
                    toUserids = ljparser.JsonParse<List<int>>(parm.GetPBArray("touserids"))
                };
                CopyUserPowerResponse result = _client.DoExcute<CopyUserPowerResponse>(request);
                if (!string.IsNullOrEmpty(result.ErrMsg))
                {
                    arg_msg = result.ErrMsg;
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
        /// Lookup methods like this one return an empty array, never null, when the service reports
        /// an error or an exception occurs, so callers must check arg_msg to tell a failure from an
        /// empty result. arg_msg is not cleared at the start, so on success it keeps whatever value
        /// the caller passed in.
        /// </summary>
        public IArrOfPBDictionary GetMtrlsByTypeid(string token, int typeid, ref string arg_msg)
        {
            ArrOfPBDictionary arr = new ArrOfPBDictionary();
            try
            {
                GetMtrlsByTypeidRequest request = new GetMtrlsByTypeidRequest() { token = token, typeid = typeid };
                GetMtrlsByTypeidResponse result = _client.DoExcute<GetMtrlsByTypeidResponse>(request);
                if (!string.IsNullOrEmpty(result.ErrMsg))
                {
                    arg_msg = result.ErrMsg;
                    return arr;
                }
                // arr is replaced with the converted mtrlList only on success.
                arr = ArrFromList(result.mtrlList);
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
            return arr;
        }
        /// <summary>
        /// Same pattern as GetMtrlsByTypeid, but reads the response's types list.
        /// </summary>
        public IArrOfPBDictionary GetMsgTypes(string token, ref string arg_msg)
        {
            ArrOfPBDictionary arr = new ArrOfPBDictionary();
            try
            {
                GetMsgTypesRequest request = new GetMsgTypesRequest() { token = token };
                GetMsgTypesResponse result = _client.DoExcute<GetMsgTypesResponse>(request);
                if (!string.IsNullOrEmpty(result.ErrMsg))
                {
                    arg_msg = result.ErrMsg;
                    return arr;
                }
                arr = ArrFromList(result.types);
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
            return arr;
        }

        /// <summary>
        /// Expects parm to hold a "msgtype" dictionary and an optional "logoPath". Returns true on
        /// success and false with arg_msg set on a parse, file, transport or service error.
        /// </summary>
        public bool CreateMsgType(string token, IPBDictionary parm, ref string arg_msg)
        {
            try
            {
                CreateMsgTypeRequest request = new CreateMsgTypeRequest()
                {
                    token = token,
                    type = ljparser.JsonParse<DirectService.Server.Com.ROS.Model.MsgType>(parm.GetPBDictionary("msgtype"))
                };
                string pathName = parm.GetString("logoPath");
                // A logo is attached only when the path is given and the file exists. Otherwise
                // filedata is forced to null whatever the parsed type held, while filename and
                // filetype keep their parsed values.
                if (!string.IsNullOrEmpty(pathName) && File.Exists(pathName))
                {
                    FileStream fs = new FileStream(pathName, FileMode.Open, FileAccess.Read);
                    // The buffer is sized to the whole file, so the logo is sent as one array.
                    request.type.filedata = new byte[fs.Length];
                    fs.Read(request.type.filedata, 0, request.type.filedata.Length);
                    fs.Flush();
                    fs.Close();
                    FileInfo fi = new FileInfo(pathName);
                    // The name is split from its extension: for "logo.png", filename becomes
                    // "logo" and filetype ".png", with the dot kept because FileInfo.Extension
                    // includes it.
                    request.type.filename = fi.Name.Substring(0, fi.Name.Length - fi.Extension.Length);
                    request.type.filetype = fi.Extension; 
                }
                else
                {
                    request.type.filedata = null;
                }
                CreateMsgTypeResponse result = _client.DoExcute<CreateMsgTypeResponse>(request);
                if (!string.IsNullOrEmpty(result.ErrMsg))
                {
                    arg_msg = result.ErrMsg;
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
        /// Returns the info list for msgtypeid, or an empty array with arg_msg set on failure.
        /// </summary>
        public IArrOfPBDictionary GetMsgInfo(string token, int msgtypeid, ref string arg_msg)
        {
            ArrOfPBDictionary arr = new ArrOfPBDictionary();
            try
            {
                GetMsgInfoRequest request = new GetMsgInfoRequest() { token = token, msgtypeid = msgtypeid };
                GetMsgInfoResponse result = _client.DoExcute<GetMsgInfoResponse>(request);
                if (!string.IsNullOrEmpty(result.ErrMsg))
                {
                    arg_msg = result.ErrMsg;
                    return arr;
                }
                arr = ArrFromList(result.info);
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
            return arr;
        }

        /// <summary>
        /// Returns the customers for the given type ID, or an empty array with arg_msg set on
        /// failure.
        /// </summary>
        public IArrOfPBDictionary GetCustsByTypeid(string token, int typeid, ref string arg_msg)
        {
            ArrOfPBDictionary arr = new ArrOfPBDictionary();
            try
            {
                GetCustsByTypeidRequest request = new GetCustsByTypeidRequest() { token = token, typeid = typeid };
                GetCustsByTypeidResponse result = _client.DoExcute<GetCustsByTypeidResponse>(request);
                if (!string.IsNullOrEmpty(result.ErrMsg))
                {
                    arg_msg = result.ErrMsg;
                    return arr;
                }
                arr = ArrFromList(result.custList);
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
            return arr;
        }

        /// <summary>
        /// Returns the types linked to one item ID, following the same empty-array-on-failure
        /// pattern.
        /// </summary>
        public IArrOfPBDictionary GetMtrltypeByMtrlid(string token, int fxmtrlid, ref string arg_msg)
        {
            ArrOfPBDictionary arr = new ArrOfPBDictionary();
            try
            {
                GetMtrltypeByMtrlidRequest request = new GetMtrltypeByMtrlidRequest() { token = token, fxmtrlid = fxmtrlid };
                GetMtrltypeByMtrlidResponse result = _client.DoExcute<GetMtrltypeByMtrlidResponse>(request);
                if (!string.IsNullOrEmpty(result.ErrMsg))
                {
                    arg_msg = result.ErrMsg;
                    return arr;
                }
                arr = ArrFromList(result.mtrltypeList);
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
            return arr;
        }

        /// <summary>
        /// The custid argument is sent as custcomid on the request.
        /// </summary>
        public IArrOfPBDictionary GetMtrltypeByCustid(string token, int custid, ref string arg_msg)
        {
            ArrOfPBDictionary arr = new ArrOfPBDictionary();
            try
            {
                GetMtrltypeByCustidRequest request = new GetMtrltypeByCustidRequest() { token = token, custcomid = custid };
                GetMtrltypeByCustidResponse result = _client.DoExcute<GetMtrltypeByCustidResponse>(request);
                if (!string.IsNullOrEmpty(result.ErrMsg))
                {
                    arg_msg = result.ErrMsg;
                    return arr;
                }
                arr = ArrFromList(result.mtrltypeList);
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
            return arr;
        }
        /// <summary>
        /// Both arrays are parsed and sent together in one request; true means the service returned
        /// no ErrMsg.
        /// </summary>
        public bool SetMtrltypesWithMtrls(string token, IPBArray mtrls, IPBArray types, ref string arg_msg)
        {
            try
            {
                SetMtrltypesWithMtrlsRequest request = new SetMtrltypesWithMtrlsRequest()
                {
                    token = token,
                    mtrlList = ljparser.JsonParse<List<MtrlItem>>(mtrls),
                    typeList = ljparser.JsonParse<List<FxMtrltype>>(types)
                };
                SetMtrltypesWithMtrlsResponse result = _client.DoExcute<SetMtrltypesWithMtrlsResponse>(request);
                if (!string.IsNullOrEmpty(result.ErrMsg))
                {
                    arg_msg = result.ErrMsg;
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
        /// Mirror of SetMtrltypesWithMtrls with the delete request, taking the same inputs and
        /// returning the same true/false result.
        /// </summary>
        public bool DelMtrltypesWithMtrls(string token, IPBArray mtrls, IPBArray types, ref string arg_msg)
        {
            try
            {
                DelMtrltypesWithMtrlsRequest request = new DelMtrltypesWithMtrlsRequest()
                {
                    token = token,
                    mtrlList = ljparser.JsonParse<List<MtrlItem>>(mtrls),
                    typeList = ljparser.JsonParse<List<FxMtrltype>>(types)
                };
                DelMtrltypesWithMtrlsResponse result = _client.DoExcute<DelMtrltypesWithMtrlsResponse>(request);
                if (!string.IsNullOrEmpty(result.ErrMsg))
                {
                    arg_msg = result.ErrMsg;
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
        /// Same as SetMtrltypesWithMtrls, but the first array is parsed as FxCompany entries
        /// instead of items.
        /// </summary>
        public bool SetMtrltypesWithCusts(string token, IPBArray custs, IPBArray types, ref string arg_msg)
        {
            try
            {
                SetMtrltypesWithCustsRequest request = new SetMtrltypesWithCustsRequest()
                {
                    token = token,
                    custList = ljparser.JsonParse<List<FxCompany>>(custs),
                    typeList = ljparser.JsonParse<List<FxMtrltype>>(types)
                };
                SetMtrltypesWithCustsResponse result = _client.DoExcute<SetMtrltypesWithCustsResponse>(request);
                if (!string.IsNullOrEmpty(result.ErrMsg))
                {
                    arg_msg = result.ErrMsg;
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
        /// Mirror of SetMtrltypesWithCusts with the delete request.
        /// </summary>
        public bool DelMtrltypesWithCusts(string token, IPBArray custs, IPBArray types, ref string arg_msg)
        {
            try
            {
                DelMtrltypesWithCustsRequest request = new DelMtrltypesWithCustsRequest()
                {
                    token = token,
                    custList = ljparser.JsonParse<List<FxCompany>>(custs),
                    typeList = ljparser.JsonParse<List<FxMtrltype>>(types)
                };
                DelMtrltypesWithCustsResponse result = _client.DoExcute<DelMtrltypesWithCustsResponse>(request);
                if (!string.IsNullOrEmpty(result.ErrMsg))
                {
                    arg_msg = result.ErrMsg;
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
        /// Saves one type parsed from the dictionary; returns false with arg_msg set on a parse,
        /// transport or service error.
        /// </summary>
        public bool SaveMtrltype(string token, IPBDictionary mtrltype, ref string arg_msg)
        {
            try
            {
                SaveMtrltypeRequest request = new SaveMtrltypeRequest()
                {
                    token = token,
                    mtrltype = ljparser.JsonParse<FxMtrltype>(mtrltype)
                };
                SaveMtrltypeResponse result = _client.DoExcute<SaveMtrltypeResponse>(request);
                if (!string.IsNullOrEmpty(result.ErrMsg))
                {
                    arg_msg = result.ErrMsg;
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
        /// Builds a message from the dictionary and attaches the file at "pathname" if there is
        /// one. It also collects every local image referenced by an img tag in "content", so that
        /// their bytes travel with the message.
        /// </summary>
        public bool CreateMsgInfo(string token, IPBDictionary message, ref string arg_msg)
        {
            try
            {
                DirectService.Server.Com.ROS.Model.Message _message = ljparser.JsonParse<DirectService.Server.Com.ROS.Model.Message>(message);
                string pathName = message.GetString("pathname");
                // Uses the same attach rule as the logo in CreateMsgType, but when no path is
                // given, whatever fileData the parsed message holds is left in place.
                if (!string.IsNullOrEmpty(pathName) && File.Exists(pathName))
                {
                    FileStream fs = new FileStream(pathName, FileMode.Open, FileAccess.Read);
                    _message.fileData = new byte[fs.Length];
                    fs.Read(_message.fileData, 0, _message.fileData.Length);
                    fs.Flush();
                    fs.Close();
                    FileInfo fi = new FileInfo(pathName);
                    _message.fileName = fi.Name.Substring(0, fi.Name.Length - fi.Extension.Length);
                    _message.fileType = fi.Extension;
                }
                // A null content makes Regex.Matches throw ArgumentNullException, so the call
                // returns false.
                string content = message.GetString("content");
                List<FxFileFj> fxfiles = new List<FxFileFj>();
                //取图片附件
                Regex reg = new Regex(@"<img.*?src\s*=\s*['""](file:[\\/]*)?(.*?)['""].*?>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                MatchCollection matches = reg.Matches(content);
                foreach (Match match in matches)
                {
                    string filePrefix = match.Groups[1].ToString();
                    string filePath = match.Groups[2].ToString();
                    if (filePath.ToLower().StartsWith("http"))
                    {  //网络路径
                        continue;
                    }
                    // A local file that is missing is skipped without failing the message.
                    if (!File.Exists(filePath))
                    {
                        continue;
                    }
                    // Each image is read whole into a buffer of its own.
                    using (var fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                    {
                        byte[] _bf = new byte[fs.Length];
                        fs.Read(_bf, 0, _bf.Length);
                        fxfiles.Add(new FxFileFj()
                        {
                            fileName = filePrefix + filePath,
                            fileData = _bf
                        });
                    }
                }

                // files is an empty list, not null, when content has no image that can be
                // uploaded.
                CreateMsgInfoRequest request = new CreateMsgInfoRequest() { token = token, message = _message, files = fxfiles };
                CreateMsgInfoResponse resp = _client.DoExcute<CreateMsgInfoResponse>(request);
                if (!string.IsNullOrEmpty(resp.ErrMsg))
                {
                    arg_msg = resp.ErrMsg;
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
        /// Deletes the type parsed from the dictionary, with the same true/false and arg_msg
        /// contract as SaveMtrltype.
        /// </summary>
        public bool DelMtrltype(string token, IPBDictionary mtrltype, ref string arg_msg)
        {
            try
            {
                DelMtrltypeRequest request = new DelMtrltypeRequest()
                {
                    token = token,
                    mtrltype = ljparser.JsonParse<FxMtrltype>(mtrltype)
                };
                DelMtrltypeResponse result = _client.DoExcute<DelMtrltypeResponse>(request);
                if (!string.IsNullOrEmpty(result.ErrMsg))
                {
                    arg_msg = result.ErrMsg;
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
        /// Returns an empty PBDictionary with arg_msg set on failure. On success, the whole
        /// response object, not one field of it, is converted into the dictionary that is returned.
        /// </summary>
        public IPBDictionary GetMtrlDscrp(string token, int fxmtrlid, ref string arg_msg)
        {
            PBDictionary dic = new PBDictionary();
            try
            {
                GetMtrlDscrpRequest request = new GetMtrlDscrpRequest() { token = token, fxmtrlid = fxmtrlid };
                GetMtrlDscrpResponse result = _client.DoExcute<GetMtrlDscrpResponse>(request);
                if (!string.IsNullOrEmpty(result.ErrMsg))
                {
                    arg_msg = result.ErrMsg;
                    return dic;
                }
                dic = ljparser.JsonParse<PBDictionary>(result);
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
            return dic;
        }
        #endregion
    }
}
