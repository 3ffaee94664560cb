// Stand-in for GetFullCookie, the helper that reads the cookies, HttpOnly ones included, that the
// Internet Explorer control holds for an address (on Windows from wininet's store). Mono's
// WebBrowser has no engine here and keeps no cookies, so the store it reads is always empty.
using System;

namespace GetFullCookie
{
    public static class FullWebBrowserCookie
    {
        public static string GetCookieInternal(Uri uri, bool includeHttpOnly)
        {
            return "";
        }
    }
}
