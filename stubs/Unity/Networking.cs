// Stand-in for UnityEngine.Networking (UnityWebRequest, download handlers) and WWWForm: real HTTP
// through HttpClient. With the setting UNITY_WEB_BASE (e.g. http://127.0.0.1:5080) an absolute URL's
// scheme, host and port are replaced by it, path and query kept. Not Unity itself.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
        public void AddField(string fieldName, string value) => fields.Add(new KeyValuePair<string, string>(fieldName, value));
        public void AddField(string fieldName, int i) => AddField(fieldName, i.ToString(CultureInfo.InvariantCulture));
    }
}

namespace UnityEngine.Networking
{
    public class UnityWebRequest : IDisposable
    {
        public enum Result { InProgress, Success, ConnectionError, ProtocolError, DataProcessingError }

        /// <summary>
        /// Every request times out after 20 seconds; Unity's timeout defaults to none.
        /// </summary>
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(20) };
        readonly string url;
        readonly HttpMethod method;
        readonly WWWForm form;
        Task sending;

        UnityWebRequest(string url, HttpMethod method, WWWForm form, DownloadHandler downloadHandler)
        {
            this.url = url;
            this.method = method;
            this.form = form;
            this.downloadHandler = downloadHandler;
        }

        public DownloadHandler downloadHandler { get; set; }
        public Result result { get; private set; } = Result.InProgress;
        public string error { get; private set; }

        public static UnityWebRequest Post(string uri, WWWForm formData) => new UnityWebRequest(uri, HttpMethod.Post, formData, new DownloadHandlerBuffer());
        internal static UnityWebRequest Get(string uri, DownloadHandler handler) => new UnityWebRequest(uri, HttpMethod.Get, null, handler);

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            sending = Send();
            return new UnityWebRequestAsyncOperation(this);
        }

        /// <summary>
        /// Blocks the frame until the response is in, whereas Unity keeps running frames while a
        /// request is pending.
        /// </summary>
        internal void Wait() => sending.Wait();

        async Task Send()
        {
            // Only http and https URLs are sent; Unity also reads file URLs.
            if (!Uri.TryCreate(url, UriKind.Absolute, out Uri uri) || (uri.Scheme != "http" && uri.Scheme != "https"))
            {
                Fail(Result.ConnectionError, "Cannot connect to destination host");
                return;
            }
            string webBase = Environment.GetEnvironmentVariable("UNITY_WEB_BASE");
            if (!string.IsNullOrEmpty(webBase)) uri = new Uri(new Uri(webBase), uri.PathAndQuery);
            var request = new HttpRequestMessage(method, uri);
            if (form != null) request.Content = new FormUrlEncodedContent(form.fields);
            try
            {
                using HttpResponseMessage response = await client.SendAsync(request).ConfigureAwait(false);
                downloadHandler?.Receive(await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false));
                if (response.IsSuccessStatusCode) result = Result.Success;
                else Fail(Result.ProtocolError, $"HTTP/1.1 {(int)response.StatusCode} {response.ReasonPhrase}");
            }
            catch (Exception e) when (e is HttpRequestException || e is TaskCanceledException)
            {
                // A timeout or any request failure gives this one message; Unity reports timeouts
                // with a message of their own.
                Fail(Result.ConnectionError, "Cannot resolve destination host");
            }
        }

        void Fail(Result failure, string message)
        {
            result = failure;
            error = message;
        }

        public void Dispose() { }
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        readonly UnityWebRequest request;
        internal UnityWebRequestAsyncOperation(UnityWebRequest request) { this.request = request; }
        /// <summary>The coroutine that yields this goes on once the response is in.</summary>
        internal override void Wait() => request.Wait();
    }

    public class DownloadHandler
    {
        public byte[] data { get; private set; }
        public string text => data == null ? null : Encoding.UTF8.GetString(data);
        internal void Receive(byte[] bytes) => data = bytes;
    }

    public class DownloadHandlerBuffer : DownloadHandler { }

    public class DownloadHandlerTexture : DownloadHandler
    {
        public Texture2D texture => data == null ? null : Texture2D.Decode(data);
        public static Texture2D GetContent(UnityWebRequest www) => ((DownloadHandlerTexture)www.downloadHandler).texture;
    }

    public static class UnityWebRequestTexture
    {
        public static UnityWebRequest GetTexture(string uri) => UnityWebRequest.Get(uri, new DownloadHandlerTexture());
    }
}
