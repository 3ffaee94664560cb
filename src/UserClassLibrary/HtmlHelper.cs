using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace UserClassLibrary
{
    public static class HtmlHelper
    {
        /// <summary>
        /// Fetches url with an HTTP/1.0 GET of its own over a TcpClient, through the proxy that
        /// the default proxy names for it or else straight to its host, and returns the body
        /// decoded with encoding. A non-empty cookie is sent as the Cookie header. The worker
        /// reads the answer in a blocking socket call, so while it waits for a page it is Running
        /// and a pause suspends it. A failed request, or an answer other than 2xx, throws.
        /// </summary>
        public static string GetHtml_Get(string url, string cookie, Encoding encoding)
        {
            Uri uri = new Uri(url);
            Uri proxy = WebRequest.DefaultWebProxy == null ? uri : WebRequest.DefaultWebProxy.GetProxy(uri);
            bool direct = proxy == null || proxy == uri;
            string request = "GET " + (direct ? uri.PathAndQuery : uri.AbsoluteUri) + " HTTP/1.0\r\nHost: " + uri.Authority + "\r\n" +
                (string.IsNullOrEmpty(cookie) ? "" : "Cookie: " + cookie + "\r\n") + "\r\n";
            try
            {
                using (TcpClient client = direct ? new TcpClient(uri.Host, uri.Port) : new TcpClient(proxy.Host, proxy.Port))
                using (NetworkStream stream = client.GetStream())
                using (MemoryStream answer = new MemoryStream())
                {
                    byte[] bytes = Encoding.ASCII.GetBytes(request);
                    stream.Write(bytes, 0, bytes.Length);
                    stream.CopyTo(answer);
                    bytes = answer.ToArray();
                    string text = Encoding.ASCII.GetString(bytes);
                    int end = text.IndexOf("\r\n\r\n");
                    string[] status = text.Substring(0, Math.Max(end, 0)).Split(' ');
                    if (end < 0 || status.Length < 2 || !status[1].StartsWith("2"))
                    {
                        throw new WebException("No 2xx answer for " + url);
                    }
                    return encoding.GetString(bytes, end + 4, bytes.Length - end - 4);
                }
            }
            catch (IOException e) when (e.InnerException is ThreadAbortException)
            {
                // Closing the window aborts the workers. Mono reports an abort during the read
                // as an IOException; rethrown as the abort it is, it ends the thread quietly.
                throw e.InnerException;
            }
        }
    }
}
