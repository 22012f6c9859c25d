// Stand-in for BaoFu's SDK: form parameters and POST requests.
using System.Text;

namespace HttpUtil
{
    public static class HttpsUtil
    {
        private static readonly HttpClient Client = new HttpClient();

        /// <summary>
        /// The URL-encoded k=v&amp;k=v string of the parameters.
        /// </summary>
        public static string GetParam(Dictionary<string, string> param)
        {
            return string.Join("&", param.Select(p => p.Key + "=" + Uri.EscapeDataString(p.Value ?? "")));
        }

        /// <summary>
        /// POSTs data to url, as JSON or as a form, and returns the response body.
        /// </summary>
        public static string SendUrl(string url, string data, bool isJson)
        {
            var request = new HttpRequestMessage(HttpMethod.Post, url)
            {
                Content = new StringContent(data ?? "", Encoding.UTF8, isJson ? "application/json" : "application/x-www-form-urlencoded")
            };
            using var response = Client.Send(request);
            using var reader = new StreamReader(response.Content.ReadAsStream(), Encoding.UTF8);
            return reader.ReadToEnd();
        }
    }
}
