/*
 * Exposes a COM-visible form whose public methods let a caller reach a remote service and SQL
 * Server. Init must run first: it builds two client pools, hands one to AsyncClassForPz, and
 * starts a timer that calls Beat on the other; Dispose releases them. DoExecute forwards a named
 * call through _clientPb. Most other public methods build a typed request from their arguments,
 * convert IPBDictionary or IArrOfPBDictionary inputs with ljparser.JsonParse, send it through
 * _client.DoExcute, and turn the reply back into PB containers. Failures are mostly reported as
 * text in the ref arg_msg parameter, not thrown. Partner contacts load in two steps that share
 * static state in AsyncClassForPartnerContacts.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using TelteVel.PBCom;
using TelteVel.Text.Parser;
using TelteVel.Net.SPI.Client;
using TelteVel.Client;
using TelteVel.PBClient;
using System.Data.SqlClient;
using System.Data;
using DirectService.Server.Com.ROS;
using DirectService.Server.Com.ROS.Model;
using System.Threading;
using System.Reflection;
using TelteVel.Tools.File;
using System.Diagnostics;

namespace WelbeNex
{
    [ComVisible(true)]
    public sealed partial class FXAppCom : Form
    {
        /// <summary>
        /// Runs once per type, before the first instance is used. It sends all Trace output to
        /// WelbeNex.log beside the assembly. Clearing the listeners first means trace output goes
        /// only to this file, not to the default listeners.
        /// </summary>
        static FXAppCom()
        {
            string logDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase).Replace("file:\\", "");
            Trace.Listeners.Clear();
            // Trace.Write is called both from the caller's thread and from the ThreadPool work
            // item queued in GetPartnerContactsAsync, and all of it reaches this one listener.
            Trace.Listeners.Add(new TelteVel.LocalLog.LocalTraceListener(TelteVel.Tools.File.Logger.Synchronized(new Logger(logDir, "WelbeNex.log"))));
        }



        /// <summary>
        /// Failure is reported only through arg_msg and is never thrown, so the caller must check
        /// that arg_msg is empty before using the other methods.
        /// </summary>
        public void Init(string url, int port,ref string arg_msg)
        {
            try
            {
                // Cleared first, so an empty arg_msg after the call means every step below
                // completed.
                arg_msg = string.Empty;
                // Both pools get the same url, port and the value 5. _client serves every
                // typed-request method below through DoExcute.
                _client = new LJClientPool(new DirectP1ClientCreator(url, port), 5);
                // AsyncClassForPz gets the same pool object, not a copy, so disposing _client in
                // Dispose affects it as well. This line must follow the assignment above.
                AsyncClassForPz.client = _client;
                // _clientPb serves DoExecute and the heartbeat timer.
                _clientPb = new PBClientPool(url, port, 5);
                // System.Threading.Timer runs the callback on a pool thread, first after 10,000 ms
                // and then every 10,000 ms, until Dispose disposes it. If an earlier line threw,
                // no timer is created.
                _beatTimer = new System.Threading.Timer((state) => _clientPb.Beat(), null, /*十秒钟的延迟*/10000, /*十秒钟一次的间隔*/10000);

            }
            catch (System.Exception ex)
            {
                // If a step throws, fields assigned before it stay set. For example, a failure
                // creating _clientPb leaves _client and AsyncClassForPz.client in place.
                Trace.Write(ex.ToString());
                arg_msg = ex.ToString();
            }

        }

        /// <summary>
        /// Generic passthrough: the caller names the remote API and supplies the request
        /// dictionary. On success the dictionary from _clientPb is returned as it is. On any
        /// failure a new dictionary holding only an ErrMsg entry is returned, so callers detect
        /// errors by looking for that key.
        /// </summary>
        public IPBDictionary DoExecute(string apiname, IPBDictionary request)
        {
            var result = new PBDictionary();
            // An empty or null apiname, or a null request, is rejected before any remote call is
            // made.
            if (string.IsNullOrEmpty(apiname))
            {
                result.SetString("ErrMsg", "apiname不能为空");
                return result;
            }
            if (request == null)
            {
                result.SetString("ErrMsg", "request不能为空");
                return result;
            }

            try
            {
                return _clientPb.DoExecute(apiname, request);
            }
            catch (Exception exception)
            {
                Trace.Write(exception.ToString());
                // The full exception text, stack trace included, follows the fixed prefix in
                // ErrMsg.
                result.SetString("ErrMsg", "方法调用异常," + exception.ToString());
            }
            return result;
        }

        /// <summary>
        /// Releases what Init created. The null checks let it run when Init never ran or stopped
        /// partway. The timer goes first so no new heartbeat is started on _clientPb while that
        /// pool is being disposed.
        /// </summary>
        public void Dispose()
        {
            if (_beatTimer != null) _beatTimer.Dispose();
            if (_clientPb != null) _clientPb.Dispose();
            if (_client != null) _client.Dispose();

        }


        #region Data DB

        /// <summary>
        /// Tests the given SQL Server login by opening one connection. The string is kept in
        /// _connStringFj only if that works; on any failure the field is set to empty and the
        /// reason goes to arg_msg.
        /// </summary>
        public void InitFjDbConn(string ip, string dbname, string userid, string pwd, ref string arg_msg)
        {
            arg_msg = string.Empty;
            // Each part is trimmed before it goes into the builder. A null argument throws
            // NullReferenceException here, outside the try, so it reaches the caller and does not
            // appear in arg_msg.
            string connStr = new SqlConnectionStringBuilder()
            {
                DataSource = ip.Trim(),
                InitialCatalog = dbname.Trim(),
                UserID = userid.Trim(),
                Password = pwd.Trim()
            }.ToString();
            try
            {
                using (SqlConnection conn = new SqlConnection(connStr))
                {
                    // The connection is opened only to prove the settings work; the using block
                    // closes it right away. The string is stored only when Open did not throw.
                    conn.Open();
                    _connStringFj = connStr;
                }
            }
            catch (Exception ex)
            {
                // A failed attempt also wipes a string stored by an earlier successful call.
                _connStringFj = string.Empty;
                arg_msg = "设置附件数据库连接失败:" + ex.ToString();
            }
        }

        /// <summary>
        /// Same test-then-store steps as InitFjDbConn, but the result goes to _connStringMain. A
        /// null argument likewise throws before the try.
        /// </summary>
        public void InitMainDbConn(string ip, string dbname, string userid, string pwd, ref string arg_msg)
        {
            arg_msg = string.Empty;
            string connStr = new SqlConnectionStringBuilder()
            {
                DataSource = ip.Trim(),
                InitialCatalog = dbname.Trim(),
                UserID = userid.Trim(),
                Password = pwd.Trim()
            }.ToString();
            try
            {
                using (SqlConnection conn = new SqlConnection(connStr))
                {
                    conn.Open();
                    _connStringMain = connStr;
                }
            }
            catch (Exception ex)
            {
                // This clears the main database string.
                _connStringMain = string.Empty;
                arg_msg = "设置主数据库连接失败:" + ex.ToString();
            }
        }

        #endregion


        #region PB数据类型
        /// <summary>
        /// Each factory returns a new, empty instance of the concrete PB type behind the interface
        /// it returns.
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
        /// Maps any list the service returns into List&lt;PBDictionary&gt; through
        /// ljparser.JsonParse and wraps it. This is how the Get methods below turn reply lists into
        /// IArrOfPBDictionary.
        /// </summary>
        ArrOfPBDictionary ArrFromList(System.Collections.IEnumerable list)
        {
            return new ArrOfPBDictionary(ljparser.JsonParse<List<PBDictionary>>(list));
        }
        /// <summary>
        /// Same mapping as ArrFromList, wrapped in a PBArray instead.
        /// </summary>
        PBArray PBArrFromList(System.Collections.IEnumerable list)
        {
            return new PBArray(ljparser.JsonParse<List<PBDictionary>>(list));
        }
        #endregion PB数据类型



        #region JAVA类型
        /// <summary>
        /// Passes any object through ljparser.ToJson and returns the resulting string.
        /// </summary>
        public string ObjToJsonString(object obj)
        {
            return ljparser.ToJson(obj);
        }
        #endregion JAVA类型

        #region PFCUserObject

    


        /// <summary>
        /// The whole parm dictionary is mapped onto RegCompanyRequest, and the logo file named by
        /// its logoPath entry is read into the request. Returns true only when the reply has no
        /// ErrMsg; otherwise it returns false with the reason in arg_msg.
        /// </summary>
        public bool RegCompany(IPBDictionary parm, ref string arg_msg)
        {
            try
            {
                var request = ljparser.JsonParse<RegCompanyRequest>(parm);
                string logoPath = parm.GetString("logoPath");
                // A missing or empty path, or a path to no file, sends the request without logo
                // bytes and does not fail.
                if (!string.IsNullOrEmpty(logoPath) && File.Exists(logoPath))
                {
                    var stream = new FileStream(logoPath, FileMode.Open, FileAccess.Read);
                    // The buffer is sized from the stream length, so the whole file goes into one
                    // byte array.
                    request.logoData = new byte[stream.Length];
                    stream.Read(request.logoData, 0, request.logoData.Length);
                    stream.Flush();
                    stream.Close();
                    var file = new FileInfo(logoPath);
                    // Name without its extension: for logo.png, Name has 8 characters and
                    // Extension is .png with 4, so Substring keeps 4 characters, logo. fileType
                    // gets .png with its dot. A file with no extension keeps its full name, and
                    // fileType is empty.
                    request.fileName = file.Name.Substring(0, file.Name.Length - file.Extension.Length);
                    request.fileType = file.Extension;
                }
                else
                {
                    // Set explicitly, so any logoData value that the mapping of parm produced is
                    // not sent.
                    request.logoData = null;
                }
                
                var response = _client.DoExcute(request);
              
                // A non-empty ErrMsg in the reply becomes arg_msg and the call counts as failed.
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return false;
                }
                return true;
              
            }
            catch (Exception exception)
            {
                arg_msg = exception.ToString();
                Trace.Write(exception.ToString());
                return false;
            }

        }


        /// <summary>
        /// token and comInfo come from parm; comInfo is a nested dictionary mapped onto FxCompany.
        /// The logo is attached to comInfo under the same file rules as RegCompany. Success shows
        /// only as arg_msg staying empty.
        /// </summary>
        public void EditRegInfo(IPBDictionary parm, ref string arg_msg)
        {
            arg_msg = string.Empty;
            try
            {
                var request = new EditRegInfoRequest()
                {
                    token = parm.GetString("token"),
                    comInfo = ljparser.JsonParse<FxCompany>(parm.GetPBDictionary("comInfo"))
                };
                string logoPath = parm.GetString("logoPath");
                if (!string.IsNullOrEmpty(logoPath) && File.Exists(logoPath))
                {
                    var stream = new FileStream(logoPath, FileMode.Open, FileAccess.Read);
                    request.comInfo.logoData = new byte[stream.Length];
                    stream.Read(request.comInfo.logoData, 0, request.comInfo.logoData.Length);
                    stream.Flush();
                    stream.Close();
                    var file = new FileInfo(logoPath);
                    request.comInfo.fileName = file.Name.Substring(0, file.Name.Length - file.Extension.Length);
                    request.comInfo.fileType = file.Extension;
                }
                else
                {
                    request.comInfo.logoData = null;
                }
                var response = _client.DoExcute(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return;
                }
            }
            catch (Exception exception)
            {
                arg_msg = exception.ToString();
                Trace.Write(exception.ToString());
            }

        }

        /// <summary>
        /// Returns the reply object itself mapped into a PBDictionary, so the keys the caller sees
        /// are the reply's field names. On failure the dictionary is empty and the reason is in
        /// arg_msg.
        /// </summary>
        public IPBDictionary GetFxCompany(string token,ref string arg_msg)
        {
            var request = new GetFxCompanyRequest()
            {
                token = token
            };
            var result = new PBDictionary();
            try
            {
                var response = _client.DoExcute(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return result;
                }
                result = ljparser.JsonParse<PBDictionary>(response);
            }
            catch (Exception exception)
            {
                arg_msg = exception.ToString();
                Trace.Write(exception.ToString());
            }
            return result;
        }


        /// <summary>
        /// The reply's Companys list becomes the returned array. The array stays empty when the
        /// call fails.
        /// </summary>
        public IArrOfPBDictionary GetPartnerCompanys(string token,  ref string arg_msg)
        {
            var request = new GetPartnerCompanysRequest()
            {
                token = token
            };
            var result = new ArrOfPBDictionary();
            try
            {
                var response = _client.DoExcute(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return result;
                }
                result = ArrFromList(response.Companys);
            }
            catch (Exception exception)
            {
                arg_msg = exception.ToString();
                Trace.Write(exception.ToString());
            }
            return result;
        }


        /// <summary>
        /// curComid is passed through unchanged; GetPartnerContactsAsync sends the same request
        /// with -1.
        /// </summary>
        public IArrOfPBDictionary GetUsers(string token,int curComid, ref string arg_msg)
        {
            var request = new GetUsersRequest()
            {
                token = token,
                curComid=curComid
            };
            var result = new ArrOfPBDictionary();
            try
            {
                var response = _client.DoExcute(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return result;
                }
                result = ArrFromList(response.users);
            }
            catch (Exception exception)
            {
                arg_msg = exception.ToString();
                Trace.Write(exception.ToString());
            }
            return result;
        }

        /// <summary>
        /// mode is passed through unchanged. The strings are appended to a fresh ArrOfString, which
        /// is left empty on any failure.
        /// </summary>
        public IArrOfString GetRelcodes(string token, int mode,    ref string arg_msg)
        {
            var request = new GetRelcodesRequest()
            {
                token = token,
                mode=mode
            };
            var result = new TelteVel.PBCom.ArrOfString();
            try
            {
                var response = _client.DoExcute(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return result;
                }
                // relcodes is mapped to List<string>, and its items are appended in order.
                result.AddRange(ljparser.JsonParse<List<string>>(response.relcodes));
            }
            catch (Exception exception)
            {
                arg_msg = exception.ToString();
                Trace.Write(exception.ToString());
            }
            return result;
        }


        /// <summary>
        /// Every dictionary in parm is mapped onto FxCompany and sent in one request. Returns true
        /// only when the reply carries no ErrMsg.
        /// </summary>
        public bool AddCompany(string token, IArrOfPBDictionary parm, ref string arg_msg)
        {
            try
            {
                var request = new AddCompanyRequest()
                {
                    token = token,
                    companies = ljparser.JsonParse <List< FxCompany >> (parm)
                };
               
                var response = _client.DoExcute(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return false;
                }
                return true;

            }
            catch (Exception exception)
            {
                arg_msg = exception.ToString();
                Trace.Write(exception.ToString());
                return false;
            }
        }


        /// <summary>
        /// relationtype and relcode travel beside the user data, which is parm mapped onto FxUser.
        /// </summary>
        public bool AddUser(string token,int relationtype,string relcode, IPBDictionary parm, ref string arg_msg)
        {
            try
            {
                var request = new AddUserRequest()
                {
                    token = token,
                    relationtype = relationtype,
                    relcode=relcode,
                    userinfo = ljparser.JsonParse<FxUser>(parm)
                };
                
                var response = _client.DoExcute(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return false;
                }
                return true;

            }
            catch (Exception exception)
            {
                arg_msg = exception.ToString();
                Trace.Write(exception.ToString());
                return false;
            }
        }

        /// <summary>
        /// The mtrltypes list from the reply becomes the returned array, which stays empty on
        /// failure.
        /// </summary>
        public IArrOfPBDictionary GetAllMtrltype(string token, ref string arg_msg)
        {
            var request = new GetAllMtrltypeRequest()
            {
                token = token,
            };
            var result = new ArrOfPBDictionary();
            try
            {
                var response = _client.DoExcute(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return result;
                }
                result = ArrFromList(response.mtrltypes);
            }
            catch (Exception exception)
            {
                arg_msg = exception.ToString();
                Trace.Write(exception.ToString());
            }
            return result;
        }


        /// <summary>
        /// Same batch pattern as AddCompany, with each dictionary mapped onto FxMtrltype.
        /// </summary>
        public bool AddMtrltype(string token, IArrOfPBDictionary mtrltypes, ref string arg_msg)
        {
            try
            {
                var request = new AddMtrltypeRequest()
                {
                    token = token,
                    mtrltypes = ljparser.JsonParse<List<FxMtrltype>>(mtrltypes),
                  
                };

                var response = _client.DoExcute(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return false;
                }
                return true;

            }
            catch (Exception exception)
            {
                arg_msg = exception.ToString();
                Trace.Write(exception.ToString());
                return false;
            }
        }


        /// <summary>
        /// Each dictionary is mapped onto FxMtrldef, and all of them go in one request.
        /// </summary>
        public bool AddMtrl(string token, IArrOfPBDictionary mtrls, ref string arg_msg)
        {
            try
            {
                var request = new AddMtrlRequest()
                {
                    token = token,
                    mtrls = ljparser.JsonParse<List<FxMtrldef>>(mtrls),
                };

                var response = _client.DoExcute(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return false;
                }
                return true;

            }
            catch (Exception exception)
            {
                arg_msg = exception.ToString();
                // Traces arg_msg, which already holds the same exception text.
                Trace.Write(arg_msg);
                return false;
            }
        }

        /// <summary>
        /// mtrltypeid and sonflag are passed through unchanged; the mtrls list from the reply
        /// becomes the returned array.
        /// </summary>
        public IArrOfPBDictionary GetMtrl(string token, int mtrltypeid, int sonflag, ref string arg_msg)
        {
            var request = new GetMtrlRequest()
            {
                token = token,
                mtrltypeid = mtrltypeid,
                sonflag = sonflag
            };
            var result = new ArrOfPBDictionary();
            try
            {
                var response = _client.DoExcute(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return result;
                }
                result = ArrFromList(response.mtrls);
            }
            catch (Exception exception)
            {
                arg_msg = exception.ToString();
                Trace.Write(exception.ToString());
            }
            return result;
        }


        public void SendMtrlConfig(  string token,
  IArrOfPBDictionary pztype, //品种集
  IArrOfPBDictionary pztypemx, //品种集明细
  IArrOfPBDictionary   contype, //型材配置
 IArrOfPBDictionary   concode, //型材配置集合
 IArrOfPBDictionary   concodemx, //型材配置明细
 IArrOfPBDictionary   concodemxrule, //独立配置明细
 IArrOfPBDictionary   mtrlcon, //商品配置
 IArrOfPBDictionary   mtrlcon2,//商品标配
 IArrOfPBDictionary   col, //色彩组集
 IArrOfPBDictionary   pcode, //色彩组配置
 IArrOfPBDictionary   wood, //木纹指配置
             
             ref string arg_msg)
        {
            // Sends eleven collections in one request, each mapped to its own typed list. If any
            // one mapping throws, the catch runs and nothing is sent. The outcome shows only in
            // arg_msg, which stays empty on success.
            arg_msg = string.Empty;
            try
            {
                var request = new SendMtrlConfigRequest()
                {
                    token = token,
                    pztype = ljparser.JsonParse<List<FxPztypeDef>>(pztype),
                    pztypemx = ljparser.JsonParse<List<FxPztypeMx>>(pztypemx),
                    contype = ljparser.JsonParse<List<FxConfigureType>>(contype),
                    concode = ljparser.JsonParse<List<FxConfigureCode>>(concode),
                    concodemx = ljparser.JsonParse<List<FxConfigureCodemx>>(concodemx),
                    concodemxrule = ljparser.JsonParse<List<FxConfigureCodemxRule>>(concodemxrule),
                    mtrlcon = ljparser.JsonParse<List<FxMtrlConfigure>>(mtrlcon),
                    mtrlcon2 = ljparser.JsonParse<List<FxMtrlConfigure2>>(mtrlcon2),
                    col = ljparser.JsonParse<List<FxColor>>(col),
                    pcode = ljparser.JsonParse<List<FxColorPcode>>(pcode),
                    wood = ljparser.JsonParse<List<FxColorWood>>(wood),

                };
               
                var response = _client.DoExcute(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                }

            }
            catch (Exception exception)
            {
                arg_msg = exception.ToString();
                Trace.Write(exception.ToString());
            }
        }

        /// <summary>
        /// The prdpfs batch is mapped onto FxPrdpf. Success is visible only as an empty arg_msg.
        /// </summary>
        public void AddPrdpf(string token, IArrOfPBDictionary prdpfs, ref string arg_msg)
        {
            arg_msg = string.Empty;
            try
            {
                var request = new AddPrdpfRequest()
                {
                    token = token,
                    prdpfs=ljparser.JsonParse <List< FxPrdpf >> (prdpfs),
                 
                };
                var response = _client.DoExcute(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return;
                }
              
            }
            catch (Exception exception)
            {
                arg_msg = exception.ToString();
                Trace.Write(exception.ToString());
                
            }
        }

        /// <summary>
        /// 订单跟踪
        /// </summary>
        /// <param name="token"></param>
        /// <param name="taskcode"></param>
        /// <param name="arg_msg"></param>
        /// <returns></returns>
        public IPBDictionary GetWrkgrpJdByTaskcode(string token, string taskcode, ref string arg_msg)
        {
            // Cleared first, so an empty arg_msg means the result holds both reply lists.
            arg_msg = string.Empty;
            var result = new PBDictionary();
            try
            {
                var request = new GetWrkgrpJdByTaskcodeRequest()
                {
                    token = token,
                    taskcode = taskcode,
                   

                };
                var response = _client.DoExcute(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return result;
                }
                // Unlike the other Get methods, jds and mxs are stored as the reply objects
                // themselves, without ArrFromList mapping.
                result.SetObject("jds", response.jds);
                result.SetObject("mxs", response.mxs);
              

            }
            catch
                (Exception exception)
            {
                arg_msg = exception.ToString();
                Trace.Write(exception.ToString());
              
            }
            return result;
        }

        /// <summary>
        /// 获取合作伙伴用户列表
        /// </summary>
        /// <param name="token"></param>
        /// <param name="relationtype">0-客户;1-供应商</param>
        /// <param name="relid"></param>
        /// <param name="arg_msg"></param>
        /// <returns>返回合作伙伴列表IArrOfPBDictionary{id,fxCompany,name,phone,sex,appDepart,depart,IsAdmin,isSentWrk}</returns>
        public IArrOfPBDictionary GetPartnerUsersByRelid(string token, int relationtype, int relid, ref string arg_msg)
        {
            arg_msg = string.Empty;
            var results = new ArrOfPBDictionary();
            try
            {
                var request = new GetPartnerUsersByRelidRequest()
                {
                    token = token,
                    relationtype = relationtype,
                    relid = relid,
                };
                var response = _client.DoExcute(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return results;
                }
                // The users list from the reply becomes the returned array, which stays empty on
                // failure.
                results = ArrFromList(response.users);
            }
            catch
                (Exception exception)
            {
                arg_msg = exception.ToString();
                Trace.Write(exception.ToString());
            }
            return results;
        }

        public void GetPartnerContactsAsync(string token, ref string arg_msg)
        {
            // First of two steps: this queues the partner company and user load on a ThreadPool
            // thread and returns at once. GetPartnerContacts then waits for the load and hands out
            // the data. State lives in static members of AsyncClassForPartnerContacts, so every
            // instance of this form shares one load.
            arg_msg = string.Empty;
            // A finished earlier load is reused: when isReady is set and Companies is still held,
            // nothing new is queued. GetPartnerContacts clears Companies after handing out the
            // result or the error, so the next call here loads again.
            if (AsyncClassForPartnerContacts.isReady && AsyncClassForPartnerContacts.Companies != null)
            {
                return;
            }
            try
            {
                // isReady is cleared before the work is queued, so a GetPartnerContacts call made
                // now waits for this load. ArgMsg is cleared so that an old error is not reported
                // for it.
                AsyncClassForPartnerContacts.isReady = false;
                AsyncClassForPartnerContacts.ArgMsg = string.Empty;
                // Only the queuing itself can fail in the outer try. Errors inside the work item
                // are caught there and reported through ArgMsg.
                ThreadPool.QueueUserWorkItem((arg) =>
                {
                    try
                    {
                        var request = new GetPartnerCompanysRequest()
                        {
                            token = token,
                        };
                        // Runs on a pool thread with the token captured from the call.
                        var response = _client.DoExcute(request);

                        if (!string.IsNullOrEmpty(response.ErrMsg))
                        {
                            AsyncClassForPartnerContacts.ArgMsg = response.ErrMsg;
                            // Every exit of the work item sets isReady to true, with or without an
                            // error, so the wait loop in GetPartnerContacts ends once this item
                            // has run.
                            AsyncClassForPartnerContacts.isReady = true;
                            return;
                        }
                        // Companies is stored before the user request is sent. If that second
                        // request then fails, ArgMsg is set and GetPartnerContacts clears Companies
                        // as it returns the error.
                        AsyncClassForPartnerContacts.Companies = response.Companys;
                        var request2 = new GetUsersRequest()
                        {
                            token = token,
                            curComid=-1
                        };
                        var response2 = _client.DoExcute(request2);
                        if (!string.IsNullOrEmpty(response2.ErrMsg))
                        {
                            // The error is recorded, but Users is still stored and isReady still
                            // set, so the waiting call returns with this error.
                            AsyncClassForPartnerContacts.ArgMsg = response2.ErrMsg;
                        }
                        AsyncClassForPartnerContacts.Users = response2.users;
                        AsyncClassForPartnerContacts.isReady = true;
                    }
                    catch (Exception e)
                    {
                        // An exception from either request lands here, with its full text in
                        // ArgMsg.
                        AsyncClassForPartnerContacts.ArgMsg = e.ToString();
                        AsyncClassForPartnerContacts.isReady = true;
                        Trace.Write(e.ToString());

                    }
                });
            }
            catch (Exception exception)
            {
                Trace.Write(exception.ToString());
                arg_msg = exception.ToString();
            }

        }
        public void GetPartnerContacts(IPBDictionary parm, ref string arg_msg)
        {
            // Second step: blocks the calling thread until isReady is true, then writes the loaded
            // lists into parm as Companies and Users. Call it only after GetPartnerContactsAsync.
            // The wait has no time limit.
            arg_msg = string.Empty;
            while (!AsyncClassForPartnerContacts.isReady)
            {
                // Checking once every 1000 ms means the call returns up to one second after the
                // data is ready.
                Thread.Sleep(1000);
            }
            // ArgMsg is left as it is here; GetPartnerContactsAsync clears it when it queues a new
            // load.
            if (!string.IsNullOrEmpty(AsyncClassForPartnerContacts.ArgMsg))
            {
                // The stored error text is passed back, and parm is left untouched.
                arg_msg = AsyncClassForPartnerContacts.ArgMsg;
                AsyncClassForPartnerContacts.Companies = null;
                return;
            }
            // Both lists go through ArrFromList, so parm receives IArrOfPBDictionary values.
            parm.SetObject("Companies", ArrFromList(AsyncClassForPartnerContacts.Companies));
            parm.SetObject("Users", ArrFromList(AsyncClassForPartnerContacts.Users));
            // Companies is cleared here and on the error path above, and isReady and ArgMsg are
            // left as they are. Clearing Companies is what makes the next GetPartnerContactsAsync
            // call start a fresh load.
            AsyncClassForPartnerContacts.Companies = null;

        }
        /// <summary>
        /// 获取界面下的权限
        /// </summary>
        /// <param name="token"></param>
        /// <param name="parm">userid-用户ID,list</param>
        /// <param name="arg_msg"></param>
        public void GetUserPower( string token, IPBDictionary  parm,  ref string arg_msg)
        {
            // parm is both input and output. Its userid entry picks the user, and on success a
            // list entry is added that holds the power records as an IArrOfPBDictionary.
            arg_msg = string.Empty;
            try
            {
                var request = new GetUserPowerRequest()
                {
                    token = token,
                    Userid = parm.GetInt("userid")
                };
                var response = _client.DoExcute(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return;
                }
                
                parm.SetObject("list", ArrFromList(response.List));
            }
            catch (Exception exception)
            {
                Trace.Write(exception.ToString());
                arg_msg = exception.ToString();
            }

        }

        public void UpdateUserPower(string token, IPBDictionary parm, ref string arg_msg)
        {
            // userid and list are both read from parm, with list mapped onto FxUserPower. These
            // are the same keys GetUserPower fills, so its output can be edited and passed back
            // here.
            arg_msg = string.Empty;
            try
            {
                var request = new UpdateUserPowerRequest()
                {
                    token = token,
                    Userid = parm.GetInt("userid"),
                    List = ljparser.JsonParse < List<FxUserPower >> (parm.GetArrOfPBDictionary("list"))
                };
                var response = _client.DoExcute(request);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return;
                }
                
               
            }
            catch (Exception exception)
            {
                Trace.Write(exception.ToString());
                arg_msg = exception.ToString();
            }

        }
        #endregion PFCUserObject




    }
}
