// Stand-in for the Unity engine: WWW and WWWForm over HttpClient (done in the background, polled on the main thread).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public sealed class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> m_Fields = new List<KeyValuePair<string, string>>();
        public void AddField(string fieldName, string value) { m_Fields.Add(new KeyValuePair<string, string>(fieldName, value ?? "")); }
    }

    public sealed class WWW : IDisposable
    {
        static readonly HttpClient s_Client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        readonly Task<(byte[] bytes, string error)> m_Task;

        public WWW(string url, WWWForm form)
        {
            m_Task = Task.Run(() => Fetch(url, form == null ? null : new FormUrlEncodedContent(form.m_Fields)));
        }

        // A form is posted; without one the url is read (a file:// url or a path from the disk).
        static async Task<(byte[], string)> Fetch(string url, HttpContent content)
        {
            try
            {
                if (content == null && (url.StartsWith("file://") || Path.IsPathRooted(url)))
                    return (File.ReadAllBytes(url.StartsWith("file://") ? new Uri(url).LocalPath : url), null);
                using (var response = content == null ? await s_Client.GetAsync(url) : await s_Client.PostAsync(url, content))
                {
                    var body = await response.Content.ReadAsByteArrayAsync();
                    return response.IsSuccessStatusCode ? (body, null) : (body, (int)response.StatusCode + " " + response.ReasonPhrase);
                }
            }
            catch (Exception e) { return (new byte[0], e.GetBaseException().Message); }
        }

        public bool isDone { get { return m_Task.IsCompleted; } }
        public float progress { get { return isDone ? 1f : 0f; } }
        public string error { get { return isDone ? m_Task.Result.error : null; } }
        public string text { get { return isDone ? Encoding.UTF8.GetString(m_Task.Result.bytes) : ""; } }
        // Asset bundles are not built: a bundle read from the disk is an empty one.
        public AssetBundle assetBundle { get { return isDone && error == null ? new AssetBundle() : null; } }
        public static WWW LoadFromCacheOrDownload(string url, int version) { return new WWW(url, null); }
        public void Dispose() { }
    }
}
