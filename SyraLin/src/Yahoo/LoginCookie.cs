/*
 * Logs in with a username and password over HTTPS and keeps the two session cookies it gets back
 * as one string, joined by a semicolon.
 */
using System;
using System.Configuration;
using System.Net;
using System.Web;

namespace Yahoo
{
	public class LoginCookie
	{
		private string _cookie;

		public LoginCookie(string username, string password)
		{
			// When the loginHost app setting is present, it replaces the default host.
			string host = ConfigurationSettings.AppSettings["loginHost"];
			if (host == null)
				host = "edit.yahoo.com";

			string url = string.Format("https://{0}/config/login?.src&login={1}&passwd={2}&n=1", host, HttpUtility.UrlEncode(username), HttpUtility.UrlEncode(password));

			HttpWebRequest request = (HttpWebRequest) WebRequest.Create(url);
			request.Method = "GET";
			request.UserAgent = "Mozilla/4.0 (chatclient)";
			// Redirects are not followed, so a successful login shows up as a 302 Found status,
			// and any other status is treated as bad credentials.
			request.AllowAutoRedirect = false;
			request.CookieContainer = new CookieContainer();

			using (HttpWebResponse response = (HttpWebResponse) request.GetResponse())
			{
				if (response.StatusCode != HttpStatusCode.Found)
					throw new ApplicationException("Bad username or password");
				CookieCollection cookies = request.CookieContainer.GetCookies(request.RequestUri);
				_cookie = cookies["Y"] + "; " + cookies["T"];
			}
		}

		public override string ToString()
		{
			return _cookie;
		}
	}
}
