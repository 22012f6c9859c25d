// Stand-in for BaoFu's gateways: an HttpListener that serves the account, aggregate and split gateways
// from one in-memory ledger. Requests are told apart by their shape, so any path works.
using System.Net;
using System.Text;
using System.Web;
using Newtonsoft.Json.Linq;

namespace Gateway
{
    public partial class StandInGateway
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly string _merchantCer;
        private readonly string _gatewayPfx;
        private readonly string _gatewayPfxPassword;

        // The ledger
        private readonly Dictionary<string, JObject> _accounts = new Dictionary<string, JObject>();
        private readonly Dictionary<string, decimal> _balances = new Dictionary<string, decimal>();
        private readonly Dictionary<string, JObject> _withdrawals = new Dictionary<string, JObject>();
        private readonly Dictionary<string, JObject> _orders = new Dictionary<string, JObject>();
        private readonly Dictionary<string, JObject> _trades = new Dictionary<string, JObject>();
        private readonly Dictionary<string, JObject> _refunds = new Dictionary<string, JObject>();

        public StandInGateway(string prefix, string merchantCer, string gatewayPfx, string gatewayPfxPassword)
        {
            _listener.Prefixes.Add(prefix);
            _merchantCer = merchantCer;
            _gatewayPfx = gatewayPfx;
            _gatewayPfxPassword = gatewayPfxPassword;
        }

        public void Start()
        {
            _listener.Start();
            new Thread(() =>
            {
                while (_listener.IsListening)
                {
                    HttpListenerContext context;
                    try
                    {
                        context = _listener.GetContext();
                    }
                    catch (HttpListenerException)
                    {
                        return;
                    }
                    Handle(context);
                }
            }) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            _listener.Close();
        }

        private void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            string answer;
            try
            {
                using var reader = new StreamReader(request.InputStream, Encoding.UTF8);
                var body = reader.ReadToEnd();
                if (request.QueryString["content"] != null)
                {
                    answer = Account(request.QueryString["content"]);
                }
                else if (request.ContentType?.StartsWith("application/x-www-form-urlencoded") == true)
                {
                    answer = Aggregate(HttpUtility.ParseQueryString(body));
                }
                else
                {
                    answer = Split(JObject.Parse(body));
                }
            }
            catch (Exception e)
            {
                context.Response.StatusCode = 500;
                answer = e.Message;
            }
            var bytes = Encoding.UTF8.GetBytes(answer);
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.OutputStream.Write(bytes);
            context.Response.Close();
        }

        /// <summary>
        /// A business failure: each gateway answers it in its own form.
        /// </summary>
        private class Refusal : Exception
        {
            public string Code { get; }

            public Refusal(string code, string message) : base(message)
            {
                Code = code;
            }
        }

        private static void Require(JObject data, params string[] keys)
        {
            var missing = keys.FirstOrDefault(k => string.IsNullOrEmpty((string)data[k]));
            if (missing != null)
            {
                throw new Refusal("PARAM_EMPTY", missing + "不能为空");
            }
        }

        private static string Now()
        {
            return DateTime.Now.ToString("yyyyMMddHHmmss");
        }
    }
}
