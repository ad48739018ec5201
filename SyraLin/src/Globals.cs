using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text.RegularExpressions;
using System.Web;
using CSAPIOBJRef;

namespace SyraLin
{
    /// <summary>
    /// Shared checks and parsers used across the forms and ClientP.
    /// </summary>
    public class Globals
    {
        /// <summary>
        /// The fields of a visitor's GuestUserInfo or unique id, written as name=value pairs
        /// separated by '&amp;' or ';' (names compared without case, values URL-encoded).
        /// </summary>
        public enum CookieCutterType
        {
            browser_type,
            language,
            machine,
            PAGEGROUP
        }

        public static bool IsEmail(string text)
        {
            return text != null && Regex.IsMatch(text.Trim(), @"^[\w.+\-']+@([\w\-]+\.)+[A-Za-z]{2,}$");
        }

        public static bool IsUrl(string text)
        {
            if (string.IsNullOrEmpty(text)) return false;
            string url = text.Contains("://") ? text : "http://" + text;
            Uri uri;
            return Uri.TryCreate(url, UriKind.Absolute, out uri) && uri.Host.Contains(".") && !uri.Host.StartsWith(".") && !uri.Host.EndsWith(".");
        }

        /// <summary>
        /// None for an empty referrer, the search engine named by its host, else Unknown.
        /// </summary>
        public static SearchEngineType GetEngineTypeFromURL(string url)
        {
            if (string.IsNullOrEmpty(url)) return SearchEngineType.None;
            string host = url.ToLower();
            Uri uri;
            if (Uri.TryCreate(url, UriKind.Absolute, out uri)) host = uri.Host.ToLower();
            if (host.Contains("google.")) return SearchEngineType.Google;
            if (host.Contains("yahoo.")) return SearchEngineType.Yahoo;
            if (host.Contains("msn.") || host.Contains("live.") || host.Contains("bing.")) return SearchEngineType.MSN;
            if (host.Contains("netscape.")) return SearchEngineType.Netscape;
            if (host.Contains("altavista.")) return SearchEngineType.AltaVista;
            if (host.Contains("ask.")) return SearchEngineType.Ask;
            return SearchEngineType.Unknown;
        }

        /// <summary>
        /// The search words of a search engine referrer (its q, p, query or search parameter), or "".
        /// </summary>
        public static string GetKeywordsFromURL(string url)
        {
            if (string.IsNullOrEmpty(url) || url.IndexOf('?') < 0) return "";
            System.Collections.Specialized.NameValueCollection query = HttpUtility.ParseQueryString(url.Substring(url.IndexOf('?') + 1));
            foreach (string name in new string[] { "q", "p", "query", "search" })
            {
                if (!string.IsNullOrEmpty(query[name])) return query[name].Trim();
            }
            return "";
        }

        public static string ParseGuestUserInfo(string info, CookieCutterType field)
        {
            if (string.IsNullOrEmpty(info)) return "";
            foreach (string pair in info.Split('&', ';'))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0 && string.Compare(pair.Substring(0, eq).Trim(), field.ToString(), true) == 0)
                    return HttpUtility.UrlDecode(pair.Substring(eq + 1)).Trim();
            }
            return "";
        }

        public static string ParseVisitorUniqueID(string uniqueID, CookieCutterType field)
        {
            return ParseGuestUserInfo(uniqueID, field);
        }

        /// <summary>
        /// The browser's 16x16 icon picked from its user agent, or null when none matches.
        /// </summary>
        public static Image BrowserImage(string userAgent)
        {
            if (string.IsNullOrEmpty(userAgent)) return null;
            string ua = userAgent.ToLower();
            if (ua.Contains("opera")) return Properties.Resources._16x16_Opera;
            if (ua.Contains("firefox")) return Properties.Resources._16x16_FireFox;
            if (ua.Contains("msie") || ua.Contains("trident")) return Properties.Resources._16x16_InternetExplorer;
            if (ua.Contains("safari")) return Properties.Resources._16x16_Safari;
            if (ua.Contains("mozilla")) return Properties.Resources._16x16_Mozilla;
            return null;
        }

        public static byte[] ImageToByteArray(Image image)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                image.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }
    }
}
