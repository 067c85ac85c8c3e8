// Stand-in for Unity's UnityWebRequest: it fetches for real. A file:// address reads the file, an
// http(s) address goes through HttpClient. The fetch is done by the time SendWebRequest returns.
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
    /// <summary>
    /// Unlike Unity, where the request runs in the background, SendWebRequest here returns an
    /// operation already marked isDone, and a failed read or status sets error and leaves data
    /// unset.
    /// </summary>
    public class DownloadHandler
    {
        public byte[] data { get; internal set; }
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
    }

    public class UnityWebRequest
    {
        static readonly HttpClient client = new HttpClient();
        readonly Uri uri;

        public DownloadHandler downloadHandler { get; } = new DownloadHandler();
        public string error { get; private set; }

        UnityWebRequest(string url)
        {
            uri = new Uri(url);
        }

        public static UnityWebRequest Get(string uri) => new UnityWebRequest(uri);

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            try
            {
                if (uri.IsFile)
                {
                    downloadHandler.data = File.ReadAllBytes(uri.LocalPath);
                }
                else
                {
                    HttpResponseMessage response = client.GetAsync(uri).GetAwaiter().GetResult();
                    if (!response.IsSuccessStatusCode)
                        error = "HTTP/1.1 " + (int)response.StatusCode + " " + response.ReasonPhrase;
                    else
                        downloadHandler.data = response.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
                }
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is HttpRequestException || e is TaskCanceledException)
            {
                error = e.Message;
            }
            return new UnityWebRequestAsyncOperation { isDone = true };
        }
    }
}
