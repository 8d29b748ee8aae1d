/*
 * Wraps remote calls for purchase orders, sales tasks, work groups, outbound logs, receipt and
 * shipment history, customers, price changes and quotes behind synchronous methods on this form.
 * Each method builds a typed request from its arguments or from named keys of an IPBDictionary and
 * sends it through the shared _client with DoExcute. It then turns the typed response back into
 * PBDictionary or ArrOfPBDictionary values through ljparser, ArrFromList or PBArrFromList.
 * Building the request, the call and the conversion all sit inside a try block, so their errors do
 * not escape as exceptions. A non-empty ErrMsg or a caught exception is handed back in the ref
 * arg_msg, so callers check that string before trusting the returned value, which is then empty
 * or, in a few methods, partly filled.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TelteVel.Net.SPI.Com;
using TelteVel.Net.SPI.Client;
using TelteVel.Jdt;
using TelteVel.PBCom;
using DirectService.Server.Com.ROS.Model;
using DirectService.Server.Com.ROS;
using System.Diagnostics;
using TelteVel.Text.Parser;


namespace WelbeNex
{
    public sealed partial class FXAppCom : System.Windows.Forms.Form
    {
        /// <summary>
        /// 获取订货.
        /// </summary>
        public IPBDictionary GetReceBuytask(string token, string sn, ref string arg_msg)
        {
            // Clearing arg_msg first makes an empty string after the call the only success signal,
            // so one string can be reused across calls; every method below starts the same way.
            arg_msg = string.Empty;
            // This default is what the caller gets when the service reports ErrMsg, so a failed
            // lookup yields an empty dictionary rather than null.
            PBDictionary d = new PBDictionary();
            try
            {
                GetReceBuytaskRequest request = new GetReceBuytaskRequest
                {
                    token = token,
                    sn = sn
                };
                // If DoExcute returned null, reading ErrMsg on the next line would throw
                // NullReferenceException, and the catch below would turn that into arg_msg.
                var result = _client.DoExcute<GetReceBuytaskResponse>(request, null);
                // A non-empty ErrMsg counts as failure whatever else the response carries: a
                // response with ErrMsg set and a filled buytask still returns the empty d, and
                // arg_msg gets the service text unchanged.
                if (!string.IsNullOrEmpty(result.ErrMsg))
                {
                    arg_msg = result.ErrMsg;
                    return d;
                }
                // The header is parsed into a nested PBDictionary under "buytask" and the detail
                // rows go under "buytaskMxs". If the second conversion throws, d comes back
                // holding only "buytask" while arg_msg holds the exception text.
                d.SetObject("buytask", ljparser.JsonParse<PBDictionary>(result.buytask));
                d.SetObject("buytaskMxs", ArrFromList(result.buytaskMxs));
            }
            catch (Exception ex)
            {
                // The exception text goes both to trace listeners and to the caller.
                // Exception.ToString includes the stack trace, so arg_msg can be long and is not
                // meant as a short user message.
                Trace.Write(ex.ToString());
                arg_msg = ex.ToString();
            }
            return d;
        }

        /// <summary>
        /// 接受订货.
        /// </summary>
        public void AcceptBuytask(string token, string sn, ref string arg_msg)
        {
            arg_msg = string.Empty;
            try
            {
                AcceptBuytaskRequest request = new AcceptBuytaskRequest
                {
                    token = token,
                    sn = sn
                };
                // Nothing but ErrMsg is read from this response, so an empty arg_msg is the only
                // sign that the order was accepted.
                var result = _client.DoExcute<AcceptBuytaskResponse>(request, null);
                if (!string.IsNullOrEmpty(result.ErrMsg))
                {
                    arg_msg = result.ErrMsg;
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex.ToString());
                arg_msg = ex.ToString();
            }
        }

        /// <summary>
        /// 获取销售单.
        /// </summary>
        public IPBDictionary GetSaletask(string token, int pageSize, int pageNum, int status,string dateA,string dateZ, string likeStr,  ref string arg_msg)
        {
            arg_msg = string.Empty;
            PBDictionary d = new PBDictionary();

            try
            {
                // dateA, dateZ and likeStr are forwarded exactly as given; no parsing or format
                // check happens on this side, so a bad date string can only be reported back by
                // the service through ErrMsg.
                GetSaletaskRequest request = new GetSaletaskRequest
                {
                    token = token,
                    pageSize = pageSize,
                    pageNum = pageNum,
                    status = status,
                    dateA = dateA,
                    dateZ = dateZ,
                    likeStr = likeStr
                };
                var result = _client.DoExcute<GetSaletaskResponse>(request, null);
                if (!string.IsNullOrEmpty(result.ErrMsg))
                {
                    arg_msg = result.ErrMsg;
                    return d;
                }
                // Unlike the other readers, this one parses the whole response object into a new
                // dictionary that replaces d. The caller gets the response contents as one
                // dictionary rather than under a single "list" key.
                d = ljparser.JsonParse<PBDictionary>(result);
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
            return d;
        }

        /// <summary>
        /// 获取销售单明细.
        /// </summary>
        public IArrOfPBDictionary GetSaletaskmx(string token, int taskid, ref string arg_msg)
        {
            arg_msg = string.Empty;
            // An empty array default lets callers iterate the result after an error without a null
            // check.
            ArrOfPBDictionary d = new ArrOfPBDictionary();

            try
            {
                GetSaletaskmxRequest request = new GetSaletaskmxRequest
                {
                    token = token,
                    taskid = taskid
                };
                var result = _client.DoExcute<GetSaletaskmxResponse>(request, null);
                if (!string.IsNullOrEmpty(result.ErrMsg))
                {
                    arg_msg = result.ErrMsg;
                    return d;
                }
                // The mxs detail rows replace the empty default only when ErrMsg is empty.
                d = ArrFromList(result.mxs);
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
            return d;
        }

        /// <summary>
        /// 销售发货.
        /// </summary>
        public void SendOutwareMx(string token,string postscript, IArrOfPBDictionary mxs, ref string arg_msg)
        {
            arg_msg = string.Empty;
            try
            {
                // The loosely typed rows in mxs are parsed into FxSaletaskmx objects inside the
                // initializer. A parse failure throws before DoExcute, so nothing is sent and the
                // exception text reaches arg_msg.
                SendOutwareMxRequest request = new SendOutwareMxRequest
                {
                    token = token,
                    postscript = postscript,
                    mxs = ljparser.JsonParse<List<FxSaletaskmx>>(mxs)
                };
                var result = _client.DoExcute<SendOutwareMxResponse>(request, null);
                if (!string.IsNullOrEmpty(result.ErrMsg))
                {
                    arg_msg = result.ErrMsg;
                }
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
        }

        /// <summary>
        /// 订货反馈
        /// </summary>
        public void FeedbackBuytask(string token, string orisn, string redscrp, string redscrp2, string postscript, IArrOfPBDictionary mxs, ref string arg_msg)
        {
            arg_msg = string.Empty;
            try
            {
                // Uses the same pattern as SendOutwareMx, but the rows become FiebBuyTaskMx
                // objects. orisn, redscrp, redscrp2 and postscript are forwarded unchanged.
                FeedbackBuytaskRequest request = new FeedbackBuytaskRequest
                {
                    token = token,
                    orisn = orisn,
                    redscrp = redscrp,
                    redscrp2 = redscrp2,
                    postscript = postscript,
                    mxs = ljparser.JsonParse<List<FiebBuyTaskMx>>(mxs)
                };
                // As with the other void methods, success is known only from an empty arg_msg; the
                // response carries no data back.
                var result = _client.DoExcute<FeedbackBuytaskResponse>(request, null);
                if (!string.IsNullOrEmpty(result.ErrMsg))
                {
                    arg_msg = result.ErrMsg;
                }
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
        }

        /// <summary>
        /// 获取工作组.
        /// </summary>
        public IArrOfPBDictionary GetWrkgrpJdByTaskid(string token, int taskid, ref string arg_msg)
        {
            arg_msg = string.Empty;
            ArrOfPBDictionary d = new ArrOfPBDictionary();

            try
            {
                // Work-group rows are looked up by the numeric taskid, the same key GetSaletaskmx
                // and GetOutwareLogByTaskid use.
                GetWrkgrpJdByTaskidRequest request = new GetWrkgrpJdByTaskidRequest
                {
                    token = token,
                    taskid = taskid
                };
                var result = _client.DoExcute<GetWrkgrpJdByTaskidResponse>(request, null);
                if (!string.IsNullOrEmpty(result.ErrMsg))
                {
                    arg_msg = result.ErrMsg;
                    return d;
                }
                // The response's jds list becomes the returned array. On ErrMsg the empty default
                // is returned instead.
                d = ArrFromList(result.jds);
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
            return d;
        }

        /// <summary>
        /// 增加工作组.
        /// </summary>
        public void AddWrkgrpJd(string token, IArrOfPBDictionary jds, ref string arg_msg)
        {
            arg_msg = string.Empty;
            try
            {
                // AddWrkgrpJd and DelWrkgrpJd build the same payload of FxWrkgrpJd rows and differ
                // only in request type, so one array shape serves both.
                AddWrkgrpJdRequest request = new AddWrkgrpJdRequest
                {
                    token = token,
                    jds = ljparser.JsonParse<List<FxWrkgrpJd>>(jds)
                };
                var result = _client.DoExcute<AddWrkgrpJdResponse>(request, null);
                if (!string.IsNullOrEmpty(result.ErrMsg))
                {
                    arg_msg = result.ErrMsg;
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex.ToString());
                arg_msg = ex.ToString();
            }
        }

        /// <summary>
        /// 删除工作组.
        /// </summary>
        public void DelWrkgrpJd(string token, IArrOfPBDictionary jds, ref string arg_msg)
        {
            arg_msg = string.Empty;
            try
            {
                // If the jds rows cannot be parsed into FxWrkgrpJd, the exception is raised here,
                // no delete request is sent, and arg_msg gets the exception text.
                DelWrkgrpJdRequest request = new DelWrkgrpJdRequest
                {
                    token = token,
                    jds = ljparser.JsonParse<List<FxWrkgrpJd>>(jds)
                };
                var result = _client.DoExcute<DelWrkgrpJdResponse>(request, null);
                if (!string.IsNullOrEmpty(result.ErrMsg))
                {
                    arg_msg = result.ErrMsg;
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex.ToString());
                arg_msg = ex.ToString();
            }
        }

        /// <summary>
        /// 修改销售单明细数量以及物料平均单价.
        /// </summary>
        public void EditSaletaskmxQtyReady(IPBDictionary parm, ref string arg_msg)
        {
            arg_msg = string.Empty;
            try
            {
                // Inputs come from parm: "token" as a string and "list" as an array parsed into
                // FxSaletaskmx rows, the same row type SendOutwareMx sends.
                EditSaletaskmxQtyReadyRequest request = new EditSaletaskmxQtyReadyRequest
                {
                    token = parm.GetString("token"),
                    list = ljparser.JsonParse<List<FxSaletaskmx>>(parm.GetPBArray("list"))
                };
                var result = _client.DoExcute<EditSaletaskmxQtyReadyResponse>(request, null);
                if (!string.IsNullOrEmpty(result.ErrMsg))
                {
                    arg_msg = result.ErrMsg;
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex.ToString());
                arg_msg = ex.ToString();
            }
        }

        /// <summary>
        /// 获取出库日志.
        /// </summary>
        public IArrOfPBDictionary GetOutwareLogByTaskid(string token, int taskid, ref string arg_msg)
        {
            arg_msg = string.Empty;
            ArrOfPBDictionary d = new ArrOfPBDictionary();

            try
            {
                // Outbound log entries for one taskid are requested; only the logs field of the
                // response is used.
                GetOutwareLogByTaskidRequest request = new GetOutwareLogByTaskidRequest
                {
                    token = token,
                    taskid = taskid
                };
                var result = _client.DoExcute<GetOutwareLogByTaskidResponse>(request, null);
                if (!string.IsNullOrEmpty(result.ErrMsg))
                {
                    arg_msg = result.ErrMsg;
                    return d;
                }
                // The logs list replaces the empty default; an error in ArrFromList leaves the
                // default in place and sets arg_msg.
                d = ArrFromList(result.logs);
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
            return d;
        }

        /// <summary>
        /// 获取收款单历史.
        /// </summary>
        public IArrOfPBDictionary GetSaleReceHis(string token, string timeA, string timeZ, ref string arg_msg)
        {
            arg_msg = string.Empty;
            ArrOfPBDictionary d = new ArrOfPBDictionary();

            try
            {
                // timeA and timeZ bound the history range and are passed as raw strings.
                // GetSaleSendHis has the same shape and also reads the packets field.
                GetSaleReceHisRequest request = new GetSaleReceHisRequest
                {
                    token = token,
                    timeA = timeA,
                    timeZ = timeZ
                };
                var result = _client.DoExcute<GetSaleReceHisResponse>(request, null);
                if (!string.IsNullOrEmpty(result.ErrMsg))
                {
                    arg_msg = result.ErrMsg;
                    return d;
                }
                // The packets list is converted with ArrFromList; on ErrMsg or an exception the
                // caller gets the empty array.
                d = ArrFromList(result.packets);
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
            return d;
        }

        /// <summary>
        /// 获取发货单历史.
        /// </summary>
        public IArrOfPBDictionary GetSaleSendHis(string token, string timeA, string timeZ, ref string arg_msg)
        {
            arg_msg = string.Empty;
            ArrOfPBDictionary d = new ArrOfPBDictionary();

            try
            {
                GetSaleSendHisRequest request = new GetSaleSendHisRequest
                {
                    token = token,
                    timeA = timeA,
                    timeZ = timeZ
                };
                // Uses the same range and conversion as GetSaleReceHis, but through the shipment
                // history request type.
                var result = _client.DoExcute<GetSaleSendHisResponse>(request, null);
                if (!string.IsNullOrEmpty(result.ErrMsg))
                {
                    arg_msg = result.ErrMsg;
                    return d;
                }
                d = ArrFromList(result.packets);
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
            return d;
        }

        /// <summary>
        /// 获取我的客户.
        /// </summary>
        public IPBDictionary GetMyCustList(IPBDictionary parm, ref string arg_msg)
        {
            arg_msg = string.Empty;
            PBDictionary d = new PBDictionary();

            try
            {
                // Only the "token" key of parm is read; any other keys the caller puts in parm are
                // ignored.
                GetMyCustListRequest request = new GetMyCustListRequest()
                {
                    token = parm.GetString("token")
                };
                var result = _client.DoExcute<GetMyCustListResponse>(request, null);
                if (!string.IsNullOrEmpty(result.ErrMsg))
                {
                    arg_msg = result.ErrMsg;
                    return d;
                }
                // From here on, list results are wrapped under a "list" key of a dictionary and
                // built with PBArrFromList rather than returned as a bare ArrOfPBDictionary.
                d.SetObject("list", PBArrFromList(result.List));
            }
            catch (Exception ex)
            {
                arg_msg = ex.ToString();
                Trace.Write(ex.ToString());
            }
            return d;
        }

        /// <summary>
        /// Reads token, sendcusid, receivereltype and receiverelid from parm and returns the
        /// service's List under "list". sendcusid is read as a string, the two receive fields as
        /// ints.
        /// </summary>
        public IPBDictionary GetBuytaskRqdate(IPBDictionary parm, ref string arg_msg)
        {
            arg_msg = string.Empty;
            PBDictionary d = new PBDictionary();
            try
            {
                GetBuytaskRqdateRequest request = new GetBuytaskRqdateRequest
                {
                    token = parm.GetString("token"),
                    sendcusid = parm.GetString("sendcusid"),
                    receivereltype = parm.GetInt("receivereltype"),
                    receiverelid = parm.GetInt("receiverelid")
                };
                var result = _client.DoExcute<GetBuytaskRqdateResponse>(request, null);
                if (!string.IsNullOrEmpty(result.ErrMsg))
                {
                    arg_msg = result.ErrMsg;
                    return d;
                }
                d.SetObject("list", PBArrFromList(result.List));
            }
            catch (Exception ex)
            {
                Trace.Write(ex.ToString());
                arg_msg = ex.ToString();
            }
            return d;
        }

        /// <summary>
        /// Takes the same four identifying keys as GetBuytaskRqdate, plus postscript, ifsend and a
        /// "reqlist" array parsed into FiebBuyTaskRqdate rows.
        /// </summary>
        public void ReBuytaskRqdate(IPBDictionary parm, ref string arg_msg)
        {
            arg_msg = string.Empty;
            try
            {
                // The array is fetched before the request is built; any failure in fetching or
                // parsing it lands in the catch, and no call is made.
                IPBArray array = parm.GetPBArray("reqlist");
                ReBuytaskRqdateRequest request = new ReBuytaskRqdateRequest
                {
                    token = parm.GetString("token"),
                    sendcusid = parm.GetString("sendcusid"),
                    receivereltype = parm.GetInt("receivereltype"),
                    receiverelid = parm.GetInt("receiverelid"),
                    postscript = parm.GetString("postscript"),
                    ifsend = parm.GetInt("ifsend"),
                    reqlist = ljparser.JsonParse<List<FiebBuyTaskRqdate>>(array)
                };
                var result = _client.DoExcute<ReBuytaskRqdateResponse>(request, null);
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
        /// Returns the service list under "list" for the date range read from parm.
        /// </summary>
        public IPBDictionary GetRpMstpay(IPBDictionary parm, ref string arg_msg)
        {
            arg_msg = string.Empty;
            PBDictionary d = new PBDictionary();
            try
            {
                // The dates are read with .Value. If reading a date throws, the catch reports it
                // in arg_msg and the request is never sent.
                GetRpMstpayRequest request = new GetRpMstpayRequest()
                {
                    token = parm.GetString("token"),
                    dateA = parm.GetDateTime("dateA").Value,
                    dateZ = parm.GetDateTime("dateZ").Value,
                };
                var result = _client.DoExcute<GetRpMstpayResponse>(request, null);
                if (!string.IsNullOrEmpty(result.ErrMsg))
                {
                    arg_msg = result.ErrMsg;
                    return d;
                }
                d.SetObject("list", PBArrFromList(result.list));
            }
            catch (Exception ex)
            {
                Trace.Write(ex.ToString());
                arg_msg = ex.ToString();
            }
            return d;
        }

        /// <summary>
        /// 价格变动申请.
        /// </summary>
        public IPBDictionary GetErpSptPriceChange(IPBDictionary parm, ref string arg_msg)
        {
            arg_msg = string.Empty;
            PBDictionary d = new PBDictionary();
            try
            {
                // Paging and filter values come from parm: pageSize, pageNum and likeStr, plus the
                // dateA to dateZ range read with .Value as in GetRpMstpay.
                GetErpSptPriceChangeRequest request = new GetErpSptPriceChangeRequest()
                {
                    token = parm.GetString("token"),
                    pageSize = parm.GetInt("pageSize"),
                    pageNum = parm.GetInt("pageNum"),
                    dateA = parm.GetDateTime("dateA").Value,
                    dateZ = parm.GetDateTime("dateZ").Value,
                    likeStr = parm.GetString("likeStr")
                };
                var result = _client.DoExcute<GetErpSptPriceChangeResponse>(request, null);
                if (!string.IsNullOrEmpty(result.ErrMsg))
                {
                    arg_msg = result.ErrMsg;
                    return d;
                }
                // Only the response list is copied back; GetQuote is the method that also returns
                // totalPages.
                d.SetObject("list", PBArrFromList(result.list));
            }
            catch (Exception ex)
            {
                Trace.Write(ex.ToString());
                arg_msg = ex.ToString();
            }
            return d;
        }

        /// <summary>
        /// 价格变动申请明细.
        /// </summary>
        public IPBDictionary GetErpSptPriceChangeMx(IPBDictionary parm, ref string arg_msg)
        {
            arg_msg = string.Empty;
            PBDictionary d = new PBDictionary();
            try
            {
                // Price-change detail rows are looked up by the "sn" string from parm rather than
                // by a numeric id.
                GetErpSptPriceChangeMxRequest request = new GetErpSptPriceChangeMxRequest()
                {
                    token = parm.GetString("token"),
                    sn = parm.GetString("sn")
                };
                var result = _client.DoExcute<GetErpSptPriceChangeMxResponse>(request, null);
                if (!string.IsNullOrEmpty(result.ErrMsg))
                {
                    arg_msg = result.ErrMsg;
                    return d;
                }
                d.SetObject("list", PBArrFromList(result.list));
            }
            catch (Exception ex)
            {
                Trace.Write(ex.ToString());
                arg_msg = ex.ToString();
            }
            return d;
        }

        /// <summary>
        /// 获取报价表.
        /// </summary>
        public IPBDictionary GetQuote(IPBDictionary parm, ref string arg_msg)
        {
            arg_msg = string.Empty;
            PBDictionary d = new PBDictionary();
            try
            {
                // Takes the same paging and date keys as GetErpSptPriceChange; a missing or
                // unreadable date ends in the catch before the call.
                GetQuoteRequest request = new GetQuoteRequest()
                {
                    token = parm.GetString("token"),
                    pageSize = parm.GetInt("pageSize"),
                    pageNum = parm.GetInt("pageNum"),
                    dateA = parm.GetDateTime("dateA").Value,
                    dateZ = parm.GetDateTime("dateZ").Value,
                    likeStr = parm.GetString("likeStr")
                };
                var result = _client.DoExcute<GetQuoteResponse>(request, null);
                if (!string.IsNullOrEmpty(result.ErrMsg))
                {
                    arg_msg = result.ErrMsg;
                    return d;
                }
                // If PBArrFromList throws here, d is returned empty. If the failure comes after
                // this line, d may already hold "list" without "totalPages".
                d.SetObject("list", PBArrFromList(result.list));
                // Besides the list, only GetQuote copies a scalar, totalPages, which callers can
                // use to bound pageNum when paging.
                d.SetInt("totalPages", result.totalPages);
            }
            catch (Exception ex)
            {
                Trace.Write(ex.ToString());
                arg_msg = ex.ToString();
            }
            return d;
        }

        /// <summary>
        /// 获取报价表明细.
        /// </summary>
        public IPBDictionary GetQuoteMx(IPBDictionary parm, ref string arg_msg)
        {
            arg_msg = string.Empty;
            PBDictionary d = new PBDictionary();
            try
            {
                // quoteid selects the quote whose detail lines are returned; DelQuote, AuditQuote
                // and SendSaleQuote read the same key from parm.
                GetQuoteMxRequest request = new GetQuoteMxRequest()
                {
                    token = parm.GetString("token"),
                    quoteid = parm.GetInt("quoteid")
                };
                var result = _client.DoExcute<GetQuoteMxResponse>(request, null);
                if (!string.IsNullOrEmpty(result.ErrMsg))
                {
                    arg_msg = result.ErrMsg;
                    return d;
                }
                d.SetObject("list", PBArrFromList(result.list));
            }
            catch (Exception ex)
            {
                Trace.Write(ex.ToString());
                arg_msg = ex.ToString();
            }
            return d;
        }

        /// <summary>
        /// 增加报价表.
        /// </summary>
        public void AddQuote(IPBDictionary parm, ref string arg_msg)
        {
            arg_msg = string.Empty;
            try
            {
                // The "main" dictionary is parsed into one FxQuote header and the "mx" array into
                // FxQuoteMx lines, and both go in a single request. A parse failure in either
                // stops the call before anything is sent.
                AddQuoteRequest request = new AddQuoteRequest()
                {
                    token = parm.GetString("token"),
                    main = ljparser.JsonParse<FxQuote>(parm.GetPBDictionary("main")),
                    mx = ljparser.JsonParse<List<FxQuoteMx>>(parm.GetPBArray("mx"))
                };
                var result = _client.DoExcute<AddQuoteResponse>(request, null);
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
        /// 删除报价.
        /// </summary>
        public void DelQuote(IPBDictionary parm, ref string arg_msg)
        {
            arg_msg = string.Empty;
            try
            {
                // The quote is removed by the int "quoteid" alone; nothing beyond ErrMsg comes
                // back to confirm it.
                DelQuoteRequest request = new DelQuoteRequest()
                {
                    token = parm.GetString("token"),
                    quoteid = parm.GetInt("quoteid")
                };
                var result = _client.DoExcute<DelQuoteResponse>(request, null);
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
        /// 审核报价.
        /// </summary>
        public void AuditQuote(IPBDictionary parm, ref string arg_msg)
        {
            arg_msg = string.Empty;
            try
            {
                // Uses the same quoteid-only request shape as DelQuote, with a different request
                // type.
                AuditQuoteRequest request = new AuditQuoteRequest()
                {
                    token = parm.GetString("token"),
                    quoteid = parm.GetInt("quoteid")
                };
                var result = _client.DoExcute<AuditQuoteResponse>(request, null);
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
        /// 发送报价.
        /// </summary>
        public void SendSaleQuote(IPBDictionary parm, ref string arg_msg)
        {
            arg_msg = string.Empty;
            try
            {
                // postscript is sent alongside the quoteid; it is read with GetString and
                // forwarded as is.
                SendSaleQuoteRequest request = new SendSaleQuoteRequest()
                {
                    token = parm.GetString("token"),
                    quoteid = parm.GetInt("quoteid"),
                    postscript = parm.GetString("postscript")
                };
                var result = _client.DoExcute<SendSaleQuoteResponse>(request, null);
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
        /// 采纳物料报价.
        /// </summary>
        public void AcceptReceSptPrice(IPBDictionary parm, ref string arg_msg)
        {
            arg_msg = string.Empty;
            try
            {
                // The price to accept is identified by the "sn" string from parm, as in
                // GetErpSptPriceChangeMx.
                AcceptReceSptPriceRequest request = new AcceptReceSptPriceRequest()
                {
                    token = parm.GetString("token"),
                    sn = parm.GetString("sn")
                };
                var result = _client.DoExcute<AcceptReceSptPriceResponse>(request, null);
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
        /// 获取物料报价历史.
        /// </summary>
        public IPBDictionary GetMtrlQuoteHistory(IPBDictionary parm, ref string arg_msg)
        {
            arg_msg = string.Empty;
            PBDictionary d = new PBDictionary();
            try
            {
                // History is requested for the pair of fxmtrlid and cuscomid ints read from parm,
                // and the response list is returned under "list".
                GetMtrlQuoteHistoryRequest request = new GetMtrlQuoteHistoryRequest()
                {
                    token = parm.GetString("token"),
                    fxmtrlid = parm.GetInt("fxmtrlid"),
                    cuscomid = parm.GetInt("cuscomid")
                };
                var result = _client.DoExcute<GetMtrlQuoteHistoryResponse>(request, null);
                if (!string.IsNullOrEmpty(result.ErrMsg))
                {
                    arg_msg = result.ErrMsg;
                    return d;
                }
                d.SetObject("list", PBArrFromList(result.list));
            }
            catch (Exception ex)
            {
                Trace.Write(ex.ToString());
                arg_msg = ex.ToString();
            }
            return d;
        }
    }
}
