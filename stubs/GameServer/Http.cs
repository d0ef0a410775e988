// The game server's stand-in: its web root. Each path of Handlers.paths answers with the bytes its
// handler gives for the query's fields (GET) or the form's (POST), or 400 Bad Request for null; every
// other path (static files, bundles, reports) gets an empty answer.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Threading;
using System.Web;

namespace GameServer
{
	class Http
	{
		public static readonly Dictionary<string, Func<NameValueCollection, byte[]>> paths = new Dictionary<string, Func<NameValueCollection, byte[]>>();
		// The web root as the client reaches it (for the addresses that an answer names).
		public static string root;
		readonly HttpListener m_listener = new HttpListener();

		public Http(int port)
		{
			root = "http://localhost:" + port;
			m_listener.Prefixes.Add(root + "/");
			m_listener.Start();
			new Thread(serve) { IsBackground = true }.Start();
		}

		void serve()
		{
			while (true)
			{
				HttpListenerContext context;
				try { context = m_listener.GetContext(); }
				catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException || e is InvalidOperationException) { return; }
				var request = context.Request;
				NameValueCollection fields = request.QueryString;
				// A JSON body (the chat's) comes whole, as the field "json".
				if (request.HasEntityBody)
					using (var reader = new StreamReader(request.InputStream))
						fields = request.ContentType == "application/json" ? new NameValueCollection { { "json", reader.ReadToEnd() } } : HttpUtility.ParseQueryString(reader.ReadToEnd());
				Func<NameValueCollection, byte[]> handler;
				byte[] body = new byte[0];
				if (paths.TryGetValue(request.Url.AbsolutePath, out handler))
				{
					lock (Game.player)
						body = handler(fields);
					string query = request.Url.PathAndQuery;
					Game.log("http " + (query.Length > 160 ? query.Substring(0, 160) + "..." : query) + (body == null ? ": 400" : ""));
				}
				if (body == null)
				{
					context.Response.StatusCode = 400;
					body = new byte[0];
				}
				context.Response.ContentLength64 = body.Length;
				context.Response.OutputStream.Write(body, 0, body.Length);
				context.Response.Close();
			}
		}

		public void stop()
		{
			m_listener.Close();
		}
	}
}
