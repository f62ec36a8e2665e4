// Stand-in for Unity's UnityEngine.Networking.UnityWebRequest: real HTTP through HttpClient. The setting
// UNITY_STANDIN_URL_MAP ("from=to", several joined by ";") rewrites URL prefixes before sending, e.g.
// "https://telnetec.com/=http://127.0.0.1:5080/". Only loopback hosts are reached; any other request fails
// as a connection error.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
    public class DownloadHandler
    {
        public string text { get; internal set; } = "";
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        internal Task task;

        public override bool isDone => task.IsCompleted;
    }

    public class UnityWebRequest : IDisposable
    {
        public const string UrlMapSetting = "UNITY_STANDIN_URL_MAP";

        private static readonly HttpClient Client = new HttpClient();

        /// <summary>
        /// Lacks Unity's DataProcessingError value.
        /// </summary>
        public enum Result
        {
            InProgress,
            Success,
            ConnectionError,
            ProtocolError
        }

        private readonly string method;
        private readonly byte[] body;
        private string contentType;
        private readonly Dictionary<string, string> headers = new Dictionary<string, string>();

        private UnityWebRequest(string url, string method, byte[] body, string contentType)
        {
            this.url = url;
            this.method = method;
            this.body = body;
            this.contentType = contentType;
        }

        private readonly string url;

        public Result result { get; private set; } = Result.InProgress;
        public DownloadHandler downloadHandler { get; } = new DownloadHandler();

        public static UnityWebRequest Get(string uri) => new UnityWebRequest(uri, "GET", null, null);

        public static UnityWebRequest Post(string uri, WWWForm formData) =>
            new UnityWebRequest(uri, "POST", Encoding.UTF8.GetBytes(formData.Encode()), "application/x-www-form-urlencoded");

        public static UnityWebRequest Put(string uri, byte[] bodyData) => new UnityWebRequest(uri, "PUT", bodyData, "application/octet-stream");

        public void SetRequestHeader(string name, string value)
        {
            if (string.Equals(name, "Content-Type", StringComparison.OrdinalIgnoreCase)) contentType = value;
            else headers[name] = value;
        }

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            return new UnityWebRequestAsyncOperation { task = Send() };
        }

        private async Task Send()
        {
            try
            {
                var target = new Uri(MapUrl(url));
                // Unlike Unity, which sends to any host, a host that is not loopback after mapping
                // ends as ConnectionError without sending.
                if (!target.IsLoopback)
                {
                    throw new HttpRequestException("The Unity stand-in reaches loopback hosts only: " + target.Host);
                }
                using (var message = new HttpRequestMessage(new HttpMethod(method), target))
                {
                    // No connection is kept between requests, so a service restarted on the same port is reached anew.
                    message.Headers.ConnectionClose = true;
                    foreach (var header in headers) message.Headers.TryAddWithoutValidation(header.Key, header.Value);
                    if (body != null)
                    {
                        message.Content = new ByteArrayContent(body);
                        message.Content.Headers.TryAddWithoutValidation("Content-Type", contentType);
                    }
                    using (var response = await Client.SendAsync(message).ConfigureAwait(false))
                    {
                        downloadHandler.text = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                        result = response.IsSuccessStatusCode ? Result.Success : Result.ProtocolError;
                    }
                }
            }
            catch (Exception e)
            {
                result = Result.ConnectionError;
                Debug.LogError(e.Message);
            }
        }

        private static string MapUrl(string url)
        {
            var map = Environment.GetEnvironmentVariable(UrlMapSetting) ?? "";
            foreach (var pair in map.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var split = pair.IndexOf('=');
                if (split > 0 && url.StartsWith(pair.Substring(0, split), StringComparison.Ordinal))
                {
                    return pair.Substring(split + 1) + url.Substring(split);
                }
            }
            return url;
        }

        /// <summary>
        /// Does nothing here, unlike Unity, where Dispose frees the request's native resources.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
