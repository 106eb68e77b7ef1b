// Stand-in for the game's web server (score lists, friend e-mail, tracker, music files) and for the
// status-posting service: one HttpListener on a loopback port, data kept in memory, each request
// logged on one line. Usage: ScoreServer PORT [KEY]  (KEY, else the SCORE_KEY setting, else empty).
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Web;

namespace ScoreServer
{
	public class Program : IDisposable
	{
		public readonly string url;
		public readonly List<string> log = new List<string>();
		public readonly List<NameValueCollection> emails = new List<NameValueCollection>();
		readonly Dictionary<string, List<KeyValuePair<string, int>>> scores = new Dictionary<string, List<KeyValuePair<string, int>>>
		{
			{ "huns", new List<KeyValuePair<string, int>>() },
			{ "classic", new List<KeyValuePair<string, int>>() },
		};
		readonly string key;
		readonly HttpListener listener = new HttpListener();

		public static void Main(string[] args)
		{
			Start(int.Parse(args[0]), args.Length > 1 ? args[1] : Environment.GetEnvironmentVariable("SCORE_KEY") ?? string.Empty);
			Thread.Sleep(Timeout.Infinite);
		}

		// Serves on 127.0.0.1:port (0: a free port) on a background thread until disposed.
		public static Program Start(int port, string key)
		{
			if (port == 0)
			{
				TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
				probe.Start();
				port = ((IPEndPoint)probe.LocalEndpoint).Port;
				probe.Stop();
			}
			Program server = new Program("http://127.0.0.1:" + port + "/", key);
			new Thread(server.Serve) { IsBackground = true }.Start();
			return server;
		}

		Program(string url, string key)
		{
			this.url = url;
			this.key = key;
			listener.Prefixes.Add(url);
			listener.Start();
			Log("listening on " + url);
		}

		public void Dispose()
		{
			listener.Close();
		}

		void Log(string line)
		{
			line = line.Replace("\n", "\\n");
			log.Add(line);
			Console.WriteLine(line);
		}

		void Serve()
		{
			while (true)
			{
				HttpListenerContext context;
				try
				{
					context = listener.GetContext();
				}
				catch (Exception)
				{
					return;
				}
				HttpListenerRequest request = context.Request;
				int status = 200;
				string type = "text/plain; charset=utf-8";
				byte[] body;
				string detail;
				try
				{
					body = Encoding.UTF8.GetBytes(Answer(request, ref status, ref type, out detail));
				}
				catch (Exception e)
				{
					status = 500;
					body = Encoding.UTF8.GetBytes(e.Message);
					detail = e.Message;
				}
				Log(request.HttpMethod + " " + request.Url.AbsolutePath + " -> " + status + (detail.Length > 0 ? " " + detail : string.Empty));
				context.Response.StatusCode = status;
				context.Response.ContentType = type;
				context.Response.OutputStream.Write(body, 0, body.Length);
				context.Response.Close();
			}
		}

		string Answer(HttpListenerRequest request, ref int status, ref string type, out string detail)
		{
			NameValueCollection query = HttpUtility.ParseQueryString(request.Url.Query);
			NameValueCollection form = HttpUtility.ParseQueryString(new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd());
			string path = request.Url.AbsolutePath;
			string page = path.Substring(path.LastIndexOf('/') + 1);
			detail = string.Empty;
			List<KeyValuePair<string, int>> list;
			switch (page)
			{
				case "addscore.php":
				case "classicaddscore.php":
					string name = query["name"], score = query["score"];
					detail = "name=" + name + " score=" + score + " version=" + query["version"];
					int points;
					if (query["hash"] != Md5(name + score + key) || !int.TryParse(score, out points))
					{
						status = 403;
						return "Bad hash";
					}
					scores[page == "addscore.php" ? "huns" : "classic"].Add(new KeyValuePair<string, int>(name, points));
					return "Score added";
				case "display.php":
				case "display-exclusive.php":
					detail = "mode=" + query["mode"];
					if (query["mode"] == null || !scores.TryGetValue(query["mode"], out list))
					{
						status = 400;
						return "Unknown mode";
					}
					// Highest first; equal scores in the order they came.
					return string.Concat(list.OrderByDescending(s => s.Value).Take(30).Select((s, i) => (i + 1) + ". " + s.Key + " " + s.Value + "\n"));
				case "email-recommend.php":
					emails.Add(form);
					detail = "to=" + form["toEmail"] + " from=" + form["fromEmail"] + " name=" + form["name"] + " language=" + form["language"] + " hash=" + form["hash"];
					return "Email sent";
				case "tracker.php":
					detail = "platform=" + query["platform"] + " gameID=" + query["gameID"] + " version=" + query["version"];
					return "Tracked";
				case "update.xml":
					if (!path.EndsWith("/statuses/update.xml"))
						break;
					string[] user = BasicUser(request.Headers["Authorization"]);
					if (user == null)
					{
						status = 401;
						detail = "no user name and password";
						return "<error>Could not authenticate you.</error>";
					}
					type = "application/xml; charset=utf-8";
					detail = "user=" + user[0] + " status=" + form["status"];
					return "<status><text>" + SecurityElement.Escape(form["status"]) + "</text><user><screen_name>" + SecurityElement.Escape(user[0]) + "</screen_name></user></status>";
			}
			if (page.EndsWith(".ogg"))
			{
				// A blank placeholder for the music files.
				type = "audio/ogg";
				return new string('\0', 16);
			}
			status = 404;
			return "Not found";
		}

		// User name and password from a Basic header, or null unless both are there.
		static string[] BasicUser(string header)
		{
			if (header == null || !header.StartsWith("Basic "))
				return null;
			string[] pair;
			try
			{
				pair = Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6))).Split(':', 2);
			}
			catch (FormatException)
			{
				return null;
			}
			return pair.Length == 2 && pair[0].Length > 0 && pair[1].Length > 0 ? pair : null;
		}

		static string Md5(string text)
		{
			return Convert.ToHexStringLower(MD5.HashData(Encoding.UTF8.GetBytes(text)));
		}
	}
}
