// Replacement of the outside HTTP helper Top.Api.Util.WebUtils (an SDK's utility class), written
// for this project with only the members its code calls. It is not the SDK itself; see README.md.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace Top.Api.Util
{
    /// <summary>
    /// Plain HTTP requests in UTF-8; a non-success status throws WebException.
    /// </summary>
    public class WebUtils
    {
        private int _timeout = 100000;

        /// <summary>
        /// Request timeout in milliseconds.
        /// </summary>
        public int Timeout
        {
            get { return _timeout; }
            set { _timeout = value; }
        }

        /// <summary>
        /// Posts the fields as application/x-www-form-urlencoded.
        /// </summary>
        public string DoPost(string url, IDictionary<string, string> parameters)
        {
            return Send("POST", url, BuildQuery(parameters), "application/x-www-form-urlencoded;charset=utf-8");
        }

        /// <summary>
        /// Posts a raw JSON body.
        /// </summary>
        public string DoPost(string url, string body)
        {
            return Send("POST", url, body, "application/json;charset=utf-8");
        }

        public string DoGet(string url, IDictionary<string, string> parameters)
        {
            string query = BuildQuery(parameters);
            if (query.Length > 0) url += (url.Contains("?") ? "&" : "?") + query;
            return Send("GET", url, null, null);
        }

        private string Send(string method, string url, string body, string contentType)
        {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            req.Method = method;
            req.Timeout = _timeout;
            req.ReadWriteTimeout = _timeout;
            if (body != null)
            {
                byte[] data = Encoding.UTF8.GetBytes(body);
                req.ContentType = contentType;
                req.ContentLength = data.Length;
                using (Stream s = req.GetRequestStream()) s.Write(data, 0, data.Length);
            }
            using (HttpWebResponse rsp = (HttpWebResponse)req.GetResponse())
            using (StreamReader reader = new StreamReader(rsp.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        private static string BuildQuery(IDictionary<string, string> parameters)
        {
            StringBuilder sb = new StringBuilder();
            if (parameters == null) return string.Empty;
            foreach (KeyValuePair<string, string> p in parameters)
            {
                if (string.IsNullOrEmpty(p.Key) || p.Value == null) continue;
                if (sb.Length > 0) sb.Append('&');
                sb.Append(Uri.EscapeDataString(p.Key)).Append('=').Append(Uri.EscapeDataString(p.Value));
            }
            return sb.ToString();
        }
    }
}
