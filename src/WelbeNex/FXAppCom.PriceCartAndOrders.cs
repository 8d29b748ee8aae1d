/*
 * Client-side wrappers on the form that turn PBDictionary and ArrOfPBDictionary inputs into typed
 * server requests, send them through _client.DoExcute, and turn the replies back into PBDictionary
 * structures for the caller. Price bills, shopping cart, quotes, customer orders and outbound
 * stock each follow the same shape: clear arg_msg, build the request, copy ErrMsg or the caught
 * exception text into arg_msg, and on failure hand back an empty container instead of null.
 * GetpzByComid does not call the server; it blocks until a background loader (AsyncClassForPz)
 * reports ready, then copies that loader's lists. DownloadPicFilesAsync queues a thread-pool job
 * that pages picture bytes into a local cache folder, and DownloadPicFilesTimer is polled to read
 * that job's progress from static fields on AsyncClassForDownloadPicFiles that both methods share.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Diagnostics;

using DirectService.Server.Com.Cstm;
using DirectService.Server.Com.ROS;
using DirectService.Server.Com.ROS.Model;
using System.IO;

using System.Threading;
using TelteVel.Net.SPI.Client;
using TelteVel.Text.Parser;
using TelteVel.PBCom;
using TelteVel.Jdt;
using TelteVel.Net.SPI;

namespace WelbeNex
{
    public sealed partial class FXAppCom : Form
    {

        #region 方法

        #region 获取配置-通用

        #region 获取配置

        /// <summary>
        /// 获取配置
        /// </summary>
        public IPBDictionary GetpzByComid(ref string arg_msg)
        {
            // The dictionary is created first so the error path can return it empty; the caller
            // must check arg_msg rather than rely on missing keys.
            PBDictionary d = new PBDictionary();

            // Polls once per second until the background load sets isReady, so the caller waits,
            // in one-second steps, for as long as that load takes; there is no other exit from the
            // loop.
            while (!AsyncClassForPz.isReady)
            {
                System.Threading.Thread.Sleep(1000);
            }

            // A non-empty ArgMsg from the loader means the load failed, so none of its lists are
            // read and only the message is passed out; arg_msg is left untouched on success
            // because this method never clears it.
            if (!string.IsNullOrEmpty(AsyncClassForPz.ArgMsg))
            {
                arg_msg = AsyncClassForPz.ArgMsg;
                return d;
            }

            // Each loaded list goes through ArrFromList and is stored under a fixed key; callers
            // read these seven keys by name, so renaming one here breaks them.
            d.SetObject("colors", ArrFromList(AsyncClassForPz.colors));
            d.SetObject("colorWoods", ArrFromList(AsyncClassForPz.colorWoods));
            d.SetObject("colorPcodes", ArrFromList(AsyncClassForPz.colorPcodes));
            d.SetObject("pztypeMxs", ArrFromList(AsyncClassForPz.pztypeMxs));
            d.SetObject("configCodes", ArrFromList(AsyncClassForPz.configCodes));
            d.SetObject("configCodeMxs", ArrFromList(AsyncClassForPz.configCodeMxs));
            d.SetObject("mtrlConfigs", ArrFromList(AsyncClassForPz.mtrlConfigs));

            return d;
        }
        #endregion 
        #endregion
        #region 销售价格单
        /// <summary>
        /// Parses the bill header into FxSptPriceChange and the detail rows into a list of
        /// FxSptPriceChangemx, then submits both; nothing is returned, so an empty arg_msg after
        /// the call is the only sign of success, and a parse failure reaches the catch block like a
        /// network error does.
        /// </summary>
        public void AddSptPriceChange(string token, IPBDictionary sptprice, IArrOfPBDictionary sptpriceMxs, ref string arg_msg)
        {
            // Cleared first so a leftover message from an earlier call on the same variable is
            // never mistaken for a new failure.
            arg_msg = string.Empty;

            try
            {
                AddSptPriceChangeRequest request = new AddSptPriceChangeRequest();
                request.token = token;
                request.sptprice = ljparser.JsonParse<FxSptPriceChange>(sptprice);
                request.sptpriceMxs = ljparser.JsonParse<List<FxSptPriceChangemx>>(sptpriceMxs);

                // The generic argument selects which response type the reply is read into; it must
                // match the request type built above.
                AddSptPriceChangeResponse response = _client.DoExcute<AddSptPriceChangeResponse>(request);

                // Server-side failures come back as text in ErrMsg rather than as exceptions, so
                // both paths end in arg_msg.
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                }
            }
            catch (Exception exp)
            {
                // The full exception text, stack trace included, is both traced and handed to the
                // caller as the message.
                Trace.Write(exp.ToString());
                arg_msg = exp.ToString();
            }
        }

        /// <summary>
        /// Reads "token" and "billid" from the parameter dictionary; the key names are lower-case
        /// and must match what the caller puts in.
        /// </summary>
        public void DelSptPriceChange(IPBDictionary parm, ref string arg_msg)
        {
            arg_msg = string.Empty;

            try
            {
                DelSptPriceChangeRequest request = new DelSptPriceChangeRequest();
                request.token = parm.GetString("token");
                request.Billid = parm.GetInt("billid");

                DelSptPriceChangeResponse response = _client.DoExcute<DelSptPriceChangeResponse>(request);

                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return;
                }
            }
            catch (Exception exp)
            {
                Trace.Write(exp.ToString());
                arg_msg = exp.ToString();
            }
        }

        /// <summary>
        /// Same shape as the delete call, plus a "flag" value that is passed to the server
        /// unchanged.
        /// </summary>
        public void AuditSptPriceChange(IPBDictionary parm, ref string arg_msg)
        {
            arg_msg = string.Empty;

            try
            {
                AuditSptPriceChangeRequest request = new AuditSptPriceChangeRequest();
                request.token = parm.GetString("token");
                request.Billid = parm.GetInt("billid");
                request.Flag = parm.GetInt("flag");

                AuditSptPriceChangeResponse response = _client.DoExcute<AuditSptPriceChangeResponse>(request);

                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return;
                }
            }
            catch (Exception exp)
            {
                Trace.Write(exp.ToString());
                arg_msg = exp.ToString();
            }
        }


        /// <summary>
        /// Turns the cart lines under "list" for the given "sptcomid" into a price bill; on success
        /// the result holds "billid" and "billcode", on any failure it is the empty dictionary
        /// created below.
        /// </summary>
        public IPBDictionary ShopcartToSptPrice(IPBDictionary parm, ref string arg_msg)
        {
            arg_msg = string.Empty;

            IPBDictionary outdict = new PBDictionary();

            try
            {
                ShopcartToSptPriceRequest request = new ShopcartToSptPriceRequest();
                request.token = parm.GetString("token");
                request.Sptcomid = parm.GetInt("sptcomid");
                request.List = ljparser.JsonParse<List<FxSptPriceChangemx>>(parm.GetArrOfPBDictionary("list"));

                ShopcartToSptPriceResponse response = _client.DoExcute<ShopcartToSptPriceResponse>(request);

                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return outdict;
                }

                // Keys are set only after ErrMsg was found empty, so their presence matches a
                // successful call.
                outdict.SetInt("billid", response.Billid);
                outdict.SetString("billcode", response.Billcode);
            }
            catch (Exception exp)
            {
                Trace.Write(exp.ToString());
                arg_msg = exp.ToString();
            }

            return outdict;
        }


        /// <summary>
        /// Sends an existing bill, found by "billid", with the caller's "postscript" text; no
        /// result beyond arg_msg.
        /// </summary>
        public void SendSptPrice(IPBDictionary parm, ref string arg_msg)
        {
            arg_msg = string.Empty;

            try
            {
                SendSptPriceRequest request = new SendSptPriceRequest();
                request.token = parm.GetString("token");
                request.Billid = parm.GetInt("billid");
                request.Postscript = parm.GetString("postscript");

                SendSptPriceResponse response = _client.DoExcute<SendSptPriceResponse>(request);

                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return;
                }
            }
            catch (Exception exp)
            {
                Trace.Write(exp.ToString());
                arg_msg = exp.ToString();
            }
        }


        /// <summary>
        /// Sends the rows under "reqlist" and returns the server's rows under "rsplist"; on failure
        /// the dictionary has no "rsplist" key at all.
        /// </summary>
        public IPBDictionary GetAuditSptPriceByFxmtrlid(IPBDictionary parm, ref string arg_msg)
        {
            arg_msg = string.Empty;

            var outdict = new PBDictionary();

            try
            {
                GetAuditSptPriceByFxmtrlidRequest request = new GetAuditSptPriceByFxmtrlidRequest();
                request.token = parm.GetString("token");
                request.ReqList = ljparser.JsonParse<List<FxSptPriceChangemx>>(parm.GetArrOfPBDictionary("reqlist"));

                GetAuditSptPriceByFxmtrlidResponse response = _client.DoExcute<GetAuditSptPriceByFxmtrlidResponse>(request);

                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return outdict;
                }

                outdict.SetObject("rsplist", this.ArrFromList(response.RspList));
            }
            catch (Exception exp)
            {
                Trace.Write(exp.ToString());
                arg_msg = exp.ToString();
            }

            return outdict;
        }


        /// <summary>
        /// Like ShopcartToSptPrice but builds order lines (FxSaletaskmx) from the cart and returns
        /// "taskid" and "tid" for the created order.
        /// </summary>
        public IPBDictionary ShopcartToBuytask(IPBDictionary parm, ref string arg_msg)
        {
            arg_msg = string.Empty;

            IPBDictionary outdict = new PBDictionary();

            try
            {
                ShopcartToBuytaskRequest request = new ShopcartToBuytaskRequest();
                request.token = parm.GetString("token");
                request.Sptcomid = parm.GetInt("sptcomid");
                request.List = ljparser.JsonParse<List<FxSaletaskmx>>(parm.GetArrOfPBDictionary("list"));

                ShopcartToBuytaskResponse response = _client.DoExcute<ShopcartToBuytaskResponse>(request);

                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return outdict;
                }

                outdict.SetInt("taskid", response.Taskid);
                outdict.SetString("tid", response.Tid);
            }
            catch (Exception exp)
            {
                Trace.Write(exp.ToString());
                arg_msg = exp.ToString();
            }
            return outdict;
        }

        /// <summary>
        /// Returns the to-do packets as an array; on error the caller gets an empty
        /// ArrOfPBDictionary, never null, so it can be iterated without a check.
        /// </summary>
        public IArrOfPBDictionary GetSaleToDoList(string token, ref string arg_msg)
        {
            arg_msg = string.Empty;

            IArrOfPBDictionary arrdict = new ArrOfPBDictionary();

            try
            {
                GetSaleToDoListRequest request = new GetSaleToDoListRequest();
                request.token = token;

                GetSaleToDoListResponse response = _client.DoExcute<GetSaleToDoListResponse>(request);

                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return arrdict;
                }

                // The empty placeholder is replaced only on success; an exception thrown inside
                // ArrFromList leaves the placeholder and fills arg_msg.
                arrdict = ArrFromList(response.packets);
            }
            catch (Exception exp)
            {
                Trace.Write(exp.ToString());
                arg_msg = exp.ToString();
            }

            return arrdict;
        }

        /// <summary>
        /// Same flow as GetSaleToDoList, using the done-list request and reading the same packets
        /// field of its response.
        /// </summary>
        public IArrOfPBDictionary GetSaleDoneList(string token, ref string arg_msg)
        {
            arg_msg = string.Empty;

            IArrOfPBDictionary arrdict = new ArrOfPBDictionary();

            try
            {
                GetSaleDoneListRequest request = new GetSaleDoneListRequest();
                request.token = token;

                GetSaleDoneListResponse response = _client.DoExcute<GetSaleDoneListResponse>(request);

                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return arrdict;
                }

                arrdict = ArrFromList(response.packets);
            }
            catch (Exception exp)
            {
                Trace.Write(exp.ToString());
                arg_msg = exp.ToString();
            }

            return arrdict;
        }

        /// <summary>
        /// Looks up one received price bill by its sn and returns the header under "sptPrice" and
        /// the detail rows under "sptPricemx".
        /// </summary>
        public IPBDictionary GetReceSptPrice(string token, string sn, ref string arg_msg)
        {
            arg_msg = string.Empty;

            IPBDictionary outdict = new PBDictionary();

            try
            {
                GetReceSptPriceRequest request = new GetReceSptPriceRequest();
                request.token = token;
                request.sn = sn;

                GetReceSptPriceResponse response = _client.DoExcute<GetReceSptPriceResponse>(request);

                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return outdict;
                }

                // The header object is parsed straight into a PBDictionary while the details go
                // through ArrFromList, so the caller gets a dictionary and an array.
                outdict.SetObject("sptPrice", this.ljparser.JsonParse<PBDictionary>(response.sptPrice));
                outdict.SetObject("sptPricemx", this.ArrFromList(response.sptPricemx));
            }
            catch (Exception exp)
            {
                Trace.Write(exp.ToString());
                arg_msg = exp.ToString();
            }

            return outdict;
        }
        #endregion

        #region 购物车

        /// <summary>
        /// Adds materials to the cart and returns the server's "cnt" value; the "list" entry is
        /// optional.
        /// </summary>
        public IPBDictionary AddShopcart(IPBDictionary parm, ref string arg_msg)
        {
            arg_msg = string.Empty;
            IPBDictionary outdict = new PBDictionary();
            try
            {
                AddShopcartRequest request = new AddShopcartRequest();
                request.token = parm.GetString("token");
                // When "list" is absent the request carries a null List instead of passing null to
                // the parser.
                request.List = parm.GetArrOfPBDictionary("list") != null ?
                    ljparser.JsonParse<List<FxMtrldef>>(parm.GetArrOfPBDictionary("list")) : null;

                AddShopcartResponse response = _client.DoExcute<AddShopcartResponse>(request);

                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return outdict;
                }

                outdict.SetInt("cnt", response.Cnt);

                // Both the success and the catch paths return the same dictionary, which holds
                // "cnt" only when the call succeeded.
                return outdict;
            }
            catch (Exception exp)
            {
                Trace.Write(exp.ToString());
                arg_msg = exp.ToString();

                return outdict;
            }
        }

        /// <summary>
        /// Reads the cart for the token and returns its rows under "list".
        /// </summary>
        public IPBDictionary GetShopcart(IPBDictionary parm, ref string arg_msg)
        {
            arg_msg = string.Empty;
            IPBDictionary outdict = new PBDictionary();
            try
            {
                GetShopcartRequest request = new GetShopcartRequest();
                request.token = parm.GetString("token");

                GetShopcartResponse response = _client.DoExcute<GetShopcartResponse>(request);

                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return outdict;
                }

                outdict.SetObject("list", this.ArrFromList(response.List));

                return outdict;
            }
            catch (Exception exp)
            {
                Trace.Write(exp.ToString());
                arg_msg = exp.ToString();

                return outdict;
            }
        }
        #endregion

        #region 万能单

        /// <summary>
        /// Sends quote rows, parsed into FiebSptPricemx, against the source document oriSN with a
        /// postscript; success is signalled only by an empty arg_msg.
        /// </summary>
        public void SendQuote(string token, string oriSN, string postscript, IArrOfPBDictionary mxs, ref string arg_msg)
        {
            arg_msg = string.Empty;

            try
            {
                SendQuoteRequest request = new SendQuoteRequest();
                request.token = token;
                request.oriSN = oriSN;
                request.postscript = postscript;
                request.mxs = ljparser.JsonParse<List<FiebSptPricemx>>(mxs);

                SendQuoteResponse response = _client.DoExcute<SendQuoteResponse>(request);

                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                }
            }
            catch (Exception exp)
            {
                Trace.Write(exp.ToString());
                arg_msg = exp.ToString();
            }
        }

        /// <summary>
        /// Fetches a received quote by "sn" and returns its header as "quote", its rows as
        /// "quotemxs" and the server's IfMatch value as the integer "ifmatch".
        /// </summary>
        public IPBDictionary GetReceQuote(IPBDictionary parm, ref string arg_msg)
        {
            arg_msg = string.Empty;
            IPBDictionary outdict = new PBDictionary();
            try
            {
                GetReceQuoteRequest request = new GetReceQuoteRequest();
                request.token = parm.GetString("token");
                request.sn = parm.GetString("sn");

                GetReceQuoteResponse response = _client.DoExcute<GetReceQuoteResponse>(request);

                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return outdict;
                }

                outdict.SetObject("quote", ljparser.JsonParse<PBDictionary>(response.Quote));
                outdict.SetObject("quotemxs", ArrFromList(response.QuoteMxs));
                outdict.SetInt("ifmatch", response.IfMatch);
            }
            catch (Exception exp)
            {
                Trace.Write(exp.ToString());
                arg_msg = exp.ToString();
            }

            return outdict;
        }

        /// <summary>
        /// Accepts a quote identified by "sn", passing "fiebrelcode", "mode" and "audit" through
        /// unchanged; the new bill's code comes back as "newbillcode".
        /// </summary>
        public IPBDictionary AcceptQuote(IPBDictionary parm, ref string arg_msg)
        {
            arg_msg = string.Empty;

            IPBDictionary outdict = new PBDictionary();
            try
            {
                AcceptQuoteRequest request = new AcceptQuoteRequest();
                request.token = parm.GetString("token");
                request.sn = parm.GetString("sn");
                request.Fiebrelcode = parm.GetString("fiebrelcode");
                request.Mode = parm.GetInt("mode");
                request.Audit = parm.GetInt("audit");

                AcceptQuoteResponse response = _client.DoExcute<AcceptQuoteResponse>(request);

                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return outdict;
                }

                outdict.SetString("newbillcode", response.NewBillcode);
            }
            catch (Exception exp)
            {
                Trace.Write(exp.ToString());
                arg_msg = exp.ToString();
            }

            return outdict;
        }

        /// <summary>
        /// Rejects the quote named by "sn" with the caller's "postscript"; no result beyond
        /// arg_msg.
        /// </summary>
        public void RejectQuote(IPBDictionary parm, ref string arg_msg)
        {
            arg_msg = string.Empty;

            try
            {
                RejectQuoteRequest request = new RejectQuoteRequest();
                request.token = parm.GetString("token");
                request.sn = parm.GetString("sn");
                request.Postscript = parm.GetString("postscript");

                RejectQuoteResponse response = _client.DoExcute<RejectQuoteResponse>(request);

                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return;
                }
            }
            catch (Exception exp)
            {
                Trace.Write(exp.ToString());
                arg_msg = exp.ToString();
            }
        }
        #endregion

        #region 客户订货

        /// <summary>
        /// Paged order query; the page, status, date range and search text go to the server as
        /// given, with no checks here, and the result holds the page rows under "list" and the page
        /// count under "totalpages".
        /// </summary>
        public IPBDictionary GetBuytask(string token, int pageSize, int pageNum, int status, string dateA, string dateZ, string likeStr, ref string arg_msg)
        {
            arg_msg = string.Empty;
            IPBDictionary outdict = new PBDictionary();

            try
            {
                GetBuytaskRequest request = new GetBuytaskRequest();
                request.token = token;
                request.pageSize = pageSize;
                request.pageNum = pageNum;
                request.status = status;
                request.dateA = dateA;
                request.dateZ = dateZ;
                request.likeStr = likeStr;

                GetBuytaskResponse response = _client.DoExcute<GetBuytaskResponse>(request);

                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return outdict;
                }

                outdict.SetObject("list", ArrFromList(response.saletasks));
                outdict.SetInt("totalpages", response.totalPages);
            }
            catch (Exception exp)
            {
                // Message and trace are written in the opposite order from the other handlers,
                // with the same effect.
                arg_msg = exp.ToString();
                Trace.Write(exp.ToString());
            }

            return outdict;
        }

        /// <summary>
        /// Returns the detail lines of one order by taskid, or an empty array on failure.
        /// </summary>
        public IArrOfPBDictionary GetBuytaskmx(string token, int taskid, ref string arg_msg)
        {
            arg_msg = string.Empty;

            IArrOfPBDictionary arrOutDict = new ArrOfPBDictionary();

            try
            {
                GetBuytaskmxRequest request = new GetBuytaskmxRequest();
                request.token = token;
                request.taskid = taskid;

                GetBuytaskmxResponse response = _client.DoExcute<GetBuytaskmxResponse>(request);

                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return arrOutDict;
                }

                arrOutDict = ArrFromList(response.mxs);
            }
            catch (Exception exp)
            {
                arg_msg = exp.ToString();
                Trace.Write(exp.ToString());
            }

            return arrOutDict;
        }

        /// <summary>
        /// Parses the order header into FxSaletask and its lines into a list of FxSaletaskmx, then
        /// submits them together.
        /// </summary>
        public void AddBuytask(string token, IPBDictionary task, IArrOfPBDictionary taskmxs, ref string arg_msg)
        {
            arg_msg = string.Empty;

            try
            {
                AddBuytaskRequest request = new AddBuytaskRequest();
                request.token = token;
                request.task = ljparser.JsonParse<FxSaletask>(task);
                request.taskmxs = ljparser.JsonParse<List<FxSaletaskmx>>(taskmxs);

                AddBuytaskResponse response = _client.DoExcute<AddBuytaskResponse>(request);

                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                }
            }
            catch (Exception exp)
            {
                Trace.Write(exp.ToString());
                arg_msg = exp.ToString();
            }
        }

        /// <summary>
        /// Sends an existing order by taskid; nothing is returned beyond arg_msg.
        /// </summary>
        public void SendBuytask(string token, int taskid, ref string arg_msg)
        {
            arg_msg = string.Empty;

            try
            {
                SendBuytaskRequest request = new SendBuytaskRequest();
                request.token = token;
                request.taskid = taskid;

                SendBuytaskResponse response = _client.DoExcute<SendBuytaskResponse>(request);

                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                }
            }
            catch (Exception exp)
            {
                Trace.Write(exp.ToString());
                arg_msg = exp.ToString();
            }
        }

        /// <summary>
        /// Fetches an outbound stock document by sn, returning its header as "outware" and its
        /// lines as "outwaremxs".
        /// </summary>
        public IPBDictionary GetOutWare(string token, string sn, ref string arg_msg)
        {
            arg_msg = string.Empty;

            IPBDictionary outdict = new PBDictionary();

            try
            {
                GetOutWareRequest request = new GetOutWareRequest();
                request.token = token;
                request.sn = sn;

                GetOutWareResponse response = _client.DoExcute<GetOutWareResponse>(request);

                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return outdict;
                }

                outdict.SetObject("outware", ljparser.JsonParse<PBDictionary>(response.outware));
                outdict.SetObject("outwaremxs", ArrFromList(response.outwaremxs));
            }
            catch (Exception exp)
            {
                Trace.Write(exp.ToString());
                arg_msg = exp.ToString();
            }

            return outdict;
        }

        /// <summary>
        /// Accepts the outbound document sn, sending the caller's lines as FxSaletaskmx rows with
        /// it.
        /// </summary>
        public void AcceptOutware(string token, IArrOfPBDictionary parm, string sn, ref string arg_msg)
        {
            arg_msg = string.Empty;

            try
            {
                AcceptOutwareRequest request = new AcceptOutwareRequest();
                request.token = token;
                request.mxs = ljparser.JsonParse<List<FxSaletaskmx>>(parm);
                request.sn = sn;

                AcceptOutwareResponse response = _client.DoExcute<AcceptOutwareResponse>(request);

                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                }
            }
            catch (Exception exp)
            {
                Trace.Write(exp.ToString());
                arg_msg = exp.ToString();
            }
        }

        /// <summary>
        /// Rejects the outbound document sn with a postscript.
        /// </summary>
        public void RejectOutware(string token, string sn, string postscript, ref string arg_msg)
        {
            arg_msg = string.Empty;

            try
            {
                RejectOutwareRequest request = new RejectOutwareRequest();
                request.token = token;
                request.sn = sn;
                request.postscript = postscript;

                RejectOutwareResponse response = _client.DoExcute<RejectOutwareResponse>(request);

                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                }
            }
            catch (Exception exp)
            {
                Trace.Write(exp.ToString());
                arg_msg = exp.ToString();
            }
        }


        /// <summary>
        /// Deletes an order by taskid; success is shown only by an empty arg_msg.
        /// </summary>
        public void DelBuytask(string token, int taskid, ref string arg_msg)
        {
            arg_msg = string.Empty;

            try
            {
                DelBuytaskRequest request = new DelBuytaskRequest();
                request.token = token;
                request.taskid = taskid;

                DelBuytaskResponse response = _client.DoExcute<DelBuytaskResponse>(request);

                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                }
            }
            catch (Exception exp)
            {
                Trace.Write(exp.ToString());
                arg_msg = exp.ToString();
            }
        }

        #endregion

        #region 图片下载

        /// <summary>
        /// Returns as soon as the job is queued; the download result is read later through
        /// DownloadPicFilesTimer and the static fields of AsyncClassForDownloadPicFiles, not from
        /// this call.
        /// </summary>
        public void DownloadPicFilesAsync(IPBDictionary parm, ref string arg_msg)
        {
            arg_msg = string.Empty;

            //检查是否满足线程数量
            if (AsyncClassForDownloadPicFiles.threadToWait >= 10)
            {
                arg_msg = "请求过于频繁,请稍后再试";
                return;
            }

            // The cache folder sits under the caller-supplied "exePath" as cache\mtrlpic, joined
            // with backslashes.
            string picPath = parm.GetString("exePath") + "\\cache\\mtrlpic";

            try
            {
                // If the folder cannot be created the method returns before touching the counter,
                // so no decrement is owed.
                if (!Directory.Exists(picPath))
                {
                    Directory.CreateDirectory(picPath);
                }
            }
            catch (Exception exp)
            {
                arg_msg = "创建缓存路径异常:" + exp.ToString();
                Trace.Write(exp.ToString());
                return;
            }

            try
            {
                // Counted before queueing so the poller sees the job as pending at once; every
                // path then decrements exactly once, through the job's finally block or, if
                // queueing itself throws, through the outer catch.
                Interlocked.Increment(ref AsyncClassForDownloadPicFiles.threadToWait);

                // 启动下载线程
                ThreadPool.QueueUserWorkItem(new WaitCallback(delegate
                {
                    try
                    {
                        // ErrMsg is cleared when the job starts so an earlier job's error is not
                        // reported for this one; the field is shared by all jobs.
                        AsyncClassForDownloadPicFiles.isReady = true;
                        AsyncClassForDownloadPicFiles.ErrMsg = string.Empty;

                        
                        #region 下载物料图片


                        //取得服务器传回来的物料数
                        FxMtrlPictureContentResponse response = null;
                        // viewCnt is the page size and curNum the page index; the request offset
                        // is curNum * viewCnt, so page 2 asks for items from offset 20.
                        int viewCnt = 10;
                        int totalflag = 0;
                        int curNum = 0;
                        while (true)
                        {
                            try
                            {
                                DirectService.Server.Com.Cstm.FxMtrlPictureContentRequest request = new DirectService.Server.Com.Cstm.FxMtrlPictureContentRequest();
                                request.token = parm.GetString("token");
                                request.viewCnt = viewCnt;
                                request.curNum = curNum * viewCnt;

                               response = _client.DoExcute<FxMtrlPictureContentResponse>(request);

                               // A server error stops paging and ends the job; the finally block
                               // still runs, so the counter is still released.
                               if (!string.IsNullOrEmpty(response.ErrMsg))
                               {
                                   AsyncClassForDownloadPicFiles.ErrMsg = response.ErrMsg;
                                   return;
                               }
                               
                                //下载图片
                               for (int i = 0; i < response.FxMtrlPictures.Count; i++)
                               {
                                   Byte[] bytes = response.FxMtrlPictures[i].Bytes;
                                   // Each picture is stored as its Mtrlsn plus ".bmp", and the
                                   // bytes are written exactly as received.
                                   string picFilePath = picPath + "\\" + response.FxMtrlPictures[i].Mtrlsn + ".bmp";

                                   // A cached file whose creation time is younger than
                                   // mtrlCacheKeepDay days is kept and skipped; for example with a
                                   // 7-day setting a file made 3 days ago is not rewritten, one
                                   // made 8 days ago is deleted and written again.
                                   if (File.Exists(picFilePath))
                                   {
                                       FileInfo fileInfo = new FileInfo(picFilePath);
                                       if ((DateTime.Now - fileInfo.CreationTime).TotalDays < TelteVel.Config.ConfigOfLXPOSAX.mtrlCacheKeepDay)
                                       {
                                           continue;
                                       }

                                       // Deleting first matters because OpenOrCreate below does
                                       // not truncate; writing fewer bytes over an existing file
                                       // would leave the old file's tail behind.
                                       fileInfo.Delete();
                                   }

                                   // Any file that reaches this point was either absent or deleted
                                   // just above, so the write starts in an empty file.
                                   FileStream fileStream = new FileStream(picFilePath, FileMode.OpenOrCreate, FileAccess.Write, FileShare.Write);
                                   BinaryWriter writer = new BinaryWriter(fileStream);
                                   writer.Write(bytes);
                                   writer.Close();
                                   fileStream.Close();
                               }

                              
                               // totalflag keeps the index of the last page handled, and a page
                               // shorter than viewCnt ends the loop; with 23 pictures pages 0 and
                               // 1 return 10 each, page 2 returns 3, and the loop stops with
                               // totalflag 2.
                               totalflag = curNum;
                               if (response.FxMtrlPictures.Count < viewCnt)
                                   break;
                               curNum++;
                               continue;
                           }
                           catch (Exception exp)
                           {
                               // An exception on any page ends the whole job with the message in
                               // ErrMsg; pictures already written stay in the cache.
                               Trace.Write(exp.ToString());
                               AsyncClassForDownloadPicFiles.ErrMsg = exp.ToString();
                               return;
                           }

                        }

                        // Continuing the 23-picture example, total is 2 * 10 + 3 = 23; with
                        // exactly 20 pictures page 2 comes back empty and total is 2 * 10 + 0 =
                        // 20; total is set only when the loop ends normally.
                        AsyncClassForDownloadPicFiles.total = totalflag * viewCnt + response.FxMtrlPictures.Count;

                        #endregion

                    }
                    catch (Exception exp)
                    {
                        Trace.Write(exp.ToString());
                        AsyncClassForDownloadPicFiles.ErrMsg = exp.ToString();
                    }
                    finally
                    {
                        // Runs on every exit from the job, including the early returns inside the
                        // loop, so the pending count always falls back.
                        AsyncClassForDownloadPicFiles.isReady = true;
                        Interlocked.Decrement(ref AsyncClassForDownloadPicFiles.threadToWait);
                    }
                }));
            }
            catch (Exception exp)
            {
                // Reached only if queueing the job fails; the job never runs, so its finally block
                // cannot release the count and this catch does it instead.
                AsyncClassForDownloadPicFiles.ErrMsg = exp.ToString();
                Trace.Write(exp.ToString());
                Interlocked.Decrement(ref AsyncClassForDownloadPicFiles.threadToWait);
            }
        }

        /// <summary>
        /// Polled by the caller: returns -1 while 10 or more jobs are pending, 0 while fewer jobs
        /// are still pending, and 1 when none are; with 1 and a non-empty arg_msg the last job
        /// ended in an error.
        /// </summary>
        public int DownloadPicFilesTimer(ref string arg_msg)
        {
            // The message is copied whatever the return value, and because ErrMsg is shared it
            // reflects whichever job wrote it last.
            arg_msg = AsyncClassForDownloadPicFiles.ErrMsg;

            if (AsyncClassForDownloadPicFiles.threadToWait >= 10)
                return -1;

            if (AsyncClassForDownloadPicFiles.threadToWait > 0)
                return 0;

            else
                return 1;
         
        }
        #endregion
        #endregion
    }
}
