/*
 * Sends a request as an HTTP form post through WebUtils, with the API name in "method" and the
 * request JSON in "requestbody", and parses the reply text into the response type. File uploads
 * and Beat throw NotSupportedException, jdt is ignored and Dispose has nothing to release.
 */
using System;
using System.Collections.Generic;
using TelteVel.Net.SPI.Client;
using TelteVel.Net.SPI.Com;
using TelteVel.Jdt;
using TelteVel.Text.Parser;
using Top.Api.Util;

namespace TelteVel.Net.WebClient
{
    public sealed class LJWebClient:ILJClient
    {
        /// <summary>
        /// Passed to WebUtils.Timeout for each post; defaults to 100*1000.
        /// </summary>
        private int _timeout=100*1000;
        private string _requesturl=string.Empty;
        public LJWebClient(String requesturl)
        {
            _requesturl = requesturl;
        }
        public int Timeout
        {
            get { return _timeout; }
            set { _timeout = value; }
        }
        #region ILJClient 成员
        public T DoExcute<T>(ILJRequest<T> request,IJdt jdt=null) where T : LJResponse
        {
            LJParser parser = new LJParser();
            Dictionary<string, string> textParams = new Dictionary<string, string>();
            textParams["method"] = request.GetApiName();
            textParams["requestbody"] =parser.ToJson(request);
            WebUtils utils = new WebUtils();
            utils.Timeout = _timeout;
            string retstr=utils.DoPost(_requesturl, textParams);

            // as T yields null if the parsed object is of another type.
            return parser.JsonParse(typeof(T), retstr) as T;
        }

        public T DoExcute<T>(ILJRequest<T> request, IDictionary<string, string> files, IJdt jdt=null) where T : LJResponse
        {
            throw new NotSupportedException();
        }

        public void Beat()
        {
            throw new NotSupportedException();
        }
        #endregion

        #region IDisposable 成员

        public void Dispose()
        {
            
        }

        #endregion
    }
}
