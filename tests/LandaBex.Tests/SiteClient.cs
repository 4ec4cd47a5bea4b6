/*
 * Gives the site tests a running pair of sample sites and a minimal form-posting HTTP client. The
 * fixture runs a start script once per test class and runs it with stop when the class is done.
 * The client keeps cookies across requests and stores the last response's address, status and
 * HTML. Click reads the form back out of that HTML and posts it to that address, so a Get must
 * come first.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace LandaBex.Tests
{
	/// <summary>
	/// Starts both sample sites with sites/start (nginx and fastcgi-mono-server4) for the tests
	/// of a class, and stops them afterwards.
	/// </summary>
	public sealed class SitesFixture : IDisposable
	{
		public SitesFixture()
		{
			Run("");
		}

		private static void Run(string argument)
		{
			// The script is found five directories above the test binaries' folder.
			string start = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../sites/start"));
			// Quoting keeps a path with spaces as one argument to bash.
			ProcessStartInfo info = new ProcessStartInfo("bash", "\"" + start + "\" " + argument) { UseShellExecute = false };
			using (Process process = Process.Start(info))
			{
				process.WaitForExit();
				// A failed start fails the fixture, so tests never run against sites that are not
				// up.
				if (process.ExitCode != 0)
					throw new InvalidOperationException("sites/start " + argument + " failed");
			}
		}

		public void Dispose()
		{
			Run("stop");
		}
	}

	/// <summary>
	/// A browser without script: keeps the session cookie, and posts a page's form back as
	/// clicking one of its buttons would.
	/// </summary>
	public sealed class SiteClient
	{
		private readonly CookieContainer cookies = new CookieContainer();
		public string Address;
		public string Html;
		public HttpStatusCode Status;

		public string Get(string address)
		{
			return Send(address, null);
		}

		/// <summary>
		/// Posts the form of the page last read, with its fields as they stand, the changes in
		/// fields, and the named button.
		/// </summary>
		public string Click(string button, IDictionary<string, string> fields = null)
		{
			Dictionary<string, string> form = new Dictionary<string, string>();
			// Unnamed inputs are skipped, and so are submit buttons, since only the clicked one is
			// sent. Radios without "checked" are skipped too, so only the chosen one of a group is
			// sent. A missing value is sent as empty.
			foreach (Match input in Regex.Matches(Html, "<input [^>]*>"))
			{
				string type = Attribute(input.Value, "type"), name = Attribute(input.Value, "name");
				if (name == null || type == "submit" || (type == "radio" && !input.Value.Contains("checked")))
					continue;
				form[name] = HttpUtility.HtmlDecode(Attribute(input.Value, "value") ?? "");
			}
			// Singleline lets the option list span lines.
			foreach (Match select in Regex.Matches(Html, "<select [^>]*>(.*?)</select>", RegexOptions.Singleline))
			{
				Match option = Regex.Match(select.Groups[1].Value, "<option selected=\"selected\" value=\"([^\"]*)\"");
				// As a browser does, a drop-down with nothing selected sends its first option. A
				// list box (one with size=) with nothing selected sends nothing.
				if (!option.Success && !select.Value.Contains("size="))
					option = Regex.Match(select.Groups[1].Value, "<option value=\"([^\"]*)\"");
				if (option.Success)
					form[Attribute(select.Value, "name")] = HttpUtility.HtmlDecode(option.Groups[1].Value);
			}
			if (fields != null)
				foreach (KeyValuePair<string, string> field in fields)
					form[field.Key] = field.Value;
			// The clicked button goes last with its name as its value, so the server sees which
			// one was pressed.
			form[button] = button;

			StringBuilder body = new StringBuilder();
			foreach (KeyValuePair<string, string> field in form)
				body.Append(HttpUtility.UrlEncode(field.Key)).Append('=').Append(HttpUtility.UrlEncode(field.Value)).Append('&');
			return Send(Address, body.ToString());
		}

		private static string Attribute(string tag, string name)
		{
			// The leading whitespace stops a match inside a longer attribute name. Only
			// double-quoted values are read.
			Match match = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"");
			return match.Success ? match.Groups[1].Value : null;
		}

		private string Send(string address, string body)
		{
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(address);
			request.CookieContainer = cookies;
			// The timeout is in milliseconds: two minutes.
			request.Timeout = 120000;
			if (body != null)
			{
				request.Method = "POST";
				request.ContentType = "application/x-www-form-urlencoded";
				byte[] data = Encoding.UTF8.GetBytes(body);
				using (Stream stream = request.GetRequestStream())
					stream.Write(data, 0, data.Length);
			}
			HttpWebResponse response;
			try { response = (HttpWebResponse)request.GetResponse(); }
			catch (WebException e) when (e.Response != null) { response = (HttpWebResponse)e.Response; }
			using (response)
			using (StreamReader reader = new StreamReader(response.GetResponseStream()))
			{
				// These are set only after a response is read.
				Address = address;
				Status = response.StatusCode;
				return Html = reader.ReadToEnd();
			}
		}
	}
}
