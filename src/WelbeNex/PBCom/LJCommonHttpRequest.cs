namespace WelbeNex.PBCom
{
    using TelteVel.HttpClient;
    using TelteVel.PBCom;

    /// <summary>
    /// Request whose verb is given as a string; any verb it does not recognise is sent as GET.
    /// </summary>
    class LJCommonHttpRequest : LJHttpRequest<LJCommonHttpResponse>
    {
        private Method _method;

        private string _url;

        internal LJCommonHttpRequest(string method, string url, IPBDictionary parms = null)
        {
            // ToUpper makes the match case-insensitive, so "post" becomes POST, while "PATCH"
            // becomes GET. A null method throws here.
            switch (method.ToUpper())
            {
                case "POST":
                    _method = Method.POST;
                    break;
                case "GET":
                    _method = Method.GET;
                    break;
                case "PUT":
                    _method = Method.PUT;
                    break;
                case "DELETE":
                    _method = Method.DELETE;
                    break;
                default:
                    _method = Method.GET;
                    break;
            }

            //GET 参数拼接
            if (parms != null)
            {
                var names = parms.getnamesarray();
                if (names.count > 0)
                {
                    if (_method == Method.GET)
                    {
                        var param = new List<string>();
                        for (var i = 0; i < names.count; i++)
                        {
                            var name = names.getstring(i);
                            param.Add($"{name}={parms.getstring(name)}");
                        }

                        // Example: url "/list" with a=1 and b=2 gives "/list?a=1&b=2".
                        _url = url + "?" + String.Join("&", param.ToArray());
                    }
                    else
                    {
                        _url = url;

                        var parser = new TelteVel.Text.Parser.LJParser();

                        // For verbs other than GET, the parameters go into the body as JSON and
                        // the URL stays as given.
                        raw = parser.ToJson(parms);
                    }
                }
                else
                {
                    // With an empty or null parameter set, the URL is used unchanged and raw is
                    // not set.
                    _url = url;
                }
            }
            else
            {
                _url = url;
            }
        }

        public override Method GetMethod()
        {
            return _method;
        }

        public override string GetUrl()
        {
            return _url;
        }
    }

    public class LJCommonHttpResponse : LJHttpResponse
    {
        public LJCommonHttpResponse() : base()
        {

        }
    }

}
