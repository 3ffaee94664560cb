using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace UserClassLibrary
{
    public static class HtmlHelper
    {
        /// <summary>
        /// Fetches url with GET through the default proxy and returns the body decoded with
        /// encoding. A non-empty cookie is sent as the Cookie header. A failed request throws.
        /// </summary>
        public static string GetHtml_Get(string url, string cookie, Encoding encoding)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "GET";
            if (!string.IsNullOrEmpty(cookie))
            {
                request.Headers[HttpRequestHeader.Cookie] = cookie;
            }
            try
            {
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), encoding))
                {
                    return reader.ReadToEnd();
                }
            }
            catch (WebException e) when (e.InnerException is ThreadAbortException)
            {
                // Closing the window aborts the workers. Mono reports an abort during a request
                // as a WebException; rethrown as the abort it is, it ends the thread quietly.
                throw e.InnerException;
            }
        }
    }
}
