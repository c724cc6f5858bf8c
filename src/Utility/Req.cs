#region Using Statements
using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
#endregion

namespace BaoZouSpider.Utility
{
    /// <summary>
    /// Req类。发送HTTP请求、下载文件的类。
    /// </summary>
    public static class Req
    {
        /// <summary>
        /// One client serves every request, so connections are reused.
        /// </summary>
        private static readonly HttpClient client = new HttpClient();

        /// <summary>
        /// 获取页面HTML。A failed answer (such as 404) faults the task.
        /// </summary>
        public static async Task<String> Get(String url)
        {
            using (HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Get, url))
            {
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));

                using (HttpResponseMessage response = await client.SendAsync(request).ConfigureAwait(false))
                {
                    response.EnsureSuccessStatusCode();

                    Byte[] data = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);

                    // The site's pages are UTF-8.
                    if (response.Content.Headers.ContentEncoding.Contains("gzip"))
                    {
                        return await GZip.DecompressToString(data, Encoding.UTF8).ConfigureAwait(false);
                    }

                    return Encoding.UTF8.GetString(data);
                }
            }
        }

        /// <summary>
        /// 下载文件到指定路径。A failed answer faults the task and writes nothing.
        /// </summary>
        public static async Task Download(String url, String path)
        {
            using (HttpResponseMessage response = await client.GetAsync(url).ConfigureAwait(false))
            {
                response.EnsureSuccessStatusCode();

                Byte[] data = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                File.WriteAllBytes(path, data);
            }
        }
    }
}
