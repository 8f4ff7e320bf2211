// Stand-in for UnityEngine.WWW: a real HTTP GET/POST (HttpClient, which honours http_proxy) or a file:// read, done on
// a worker; a coroutine that yields it resumes once isDone.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public sealed class WWW
    {
        private static readonly HttpClient client = new HttpClient();
        private volatile bool done;
        private byte[] body = new byte[0];
        private string failure;
        private readonly Dictionary<string, string> headers = new Dictionary<string, string>();

        public WWW(string url) : this(url, null) { }

        public WWW(string url, byte[] postData)
        {
            this.url = url;
            Task.Run(() => Fetch(postData));
        }

        public string url { get; }
        public bool isDone { get { return done; } }
        public string error { get { return failure; } }
        public byte[] bytes { get { return body; } }
        public string text { get { return Encoding.UTF8.GetString(body); } }
        public Dictionary<string, string> responseHeaders { get { return headers; } }

        // The image's size read from its PNG or JPEG header (8x8 when it is neither, as Unity's "?" texture).
        public Texture2D texture
        {
            get
            {
                int width = 8, height = 8;
                ImageSize(body, ref width, ref height);
                return new Texture2D(width, height);
            }
        }

        private async Task Fetch(byte[] postData)
        {
            try
            {
                if (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase)) body = File.ReadAllBytes(new Uri(url).LocalPath);
                else
                {
                    // The posted bytes go out with no Content-Type header, where Unity's WWW sends
                    // raw post data as application/x-www-form-urlencoded.
                    using (HttpResponseMessage response = postData == null ? await client.GetAsync(url)
                        : await client.PostAsync(url, new ByteArrayContent(postData)))
                    {
                        foreach (var h in response.Headers) headers[h.Key.ToUpperInvariant()] = string.Join(", ", h.Value);
                        foreach (var h in response.Content.Headers) headers[h.Key.ToUpperInvariant()] = string.Join(", ", h.Value);
                        headers["STATUS"] = "HTTP/1.1 " + (int)response.StatusCode + " " + response.ReasonPhrase;
                        body = await response.Content.ReadAsByteArrayAsync();
                        if (!response.IsSuccessStatusCode) failure = (int)response.StatusCode + " " + response.ReasonPhrase;
                    }
                }
            }
            catch (Exception e)
            {
                failure = (e is AggregateException a ? a.InnerException : e).Message;
            }
            done = true;
        }

        private static void ImageSize(byte[] b, ref int width, ref int height)
        {
            if (b.Length >= 24 && b[0] == 0x89 && b[1] == 'P' && b[2] == 'N' && b[3] == 'G')
            {
                width = b[16] << 24 | b[17] << 16 | b[18] << 8 | b[19];
                height = b[20] << 24 | b[21] << 16 | b[22] << 8 | b[23];
                return;
            }
            if (b.Length < 4 || b[0] != 0xFF || b[1] != 0xD8) return;
            int i = 2;
            while (i + 9 < b.Length && b[i] == 0xFF)
            {
                byte marker = b[i + 1];
                int length = b[i + 2] << 8 | b[i + 3];
                if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
                {
                    height = b[i + 5] << 8 | b[i + 6];
                    width = b[i + 7] << 8 | b[i + 8];
                    return;
                }
                i += 2 + length;
            }
        }
    }
}
