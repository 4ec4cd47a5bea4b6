using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace LandaBex.Tests
{
	/// <summary>
	/// Serves fixed pages on a free loopback port. A page registered with a user answers 401 with
	/// a Basic challenge until that user and password come with the request.
	/// </summary>
	public sealed class LocalServer : IDisposable
	{
		private readonly HttpListener listener = new HttpListener();
		private readonly Dictionary<string, string[]> pages = new Dictionary<string, string[]>();
		public readonly string Root;

		public LocalServer()
		{
			// The probe frees the port before the listener binds it, so another process may take
			// it in between.
			Root = "http://127.0.0.1:" + FreePort() + "/";
			listener.Prefixes.Add(Root);
			listener.Start();
			new Thread(Serve) { IsBackground = true }.Start();
		}

		public static int FreePort()
		{
			// Port 0 lets the system pick a free port.
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			return port;
		}

		public string Add(string path, string contentType, string body, string credentials = null)
		{
			// Adding a path again replaces its page. The array holds content type, body and
			// credentials, in that order.
			pages[path] = new[] { contentType, body, credentials };
			return Root + path;
		}

		private void Serve()
		{
			while (listener.IsListening)
			{
				HttpListenerContext context;
				try { context = listener.GetContext(); }
				catch (Exception) { return; }
				string[] page;
				HttpListenerResponse response = context.Response;
				// Pages are keyed by path without the leading slash, and the query string is
				// ignored.
				if (!pages.TryGetValue(context.Request.Url.AbsolutePath.TrimStart('/'), out page))
					response.StatusCode = 404;
				else if (page[2] != null && context.Request.Headers["Authorization"] !=
					"Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes(page[2])))
				{
					// Anything but an exact Basic header for the registered credentials gets the
					// challenge.
					response.StatusCode = 401;
					response.AddHeader("WWW-Authenticate", "Basic realm=\"test\"");
				}
				else
				{
					byte[] body = Encoding.UTF8.GetBytes(page[1]);
					response.ContentType = page[0];
					response.ContentLength64 = body.Length;
					response.OutputStream.Write(body, 0, body.Length);
				}
				response.Close();
			}
		}

		public void Dispose()
		{
			listener.Close();
		}
	}
}
