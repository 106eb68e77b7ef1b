// Stand-in for UnityEngine.WWW: a real HTTP request, made and finished while the WWW is created.
using System;
using System.Collections;
using System.IO;
using System.Net.Http;
using System.Text;

namespace UnityEngine
{
	public class WWW
	{
		static readonly HttpClient client = new HttpClient();

		public string data { get; private set; }
		public byte[] bytes { get; private set; }
		// Null on success, else the HTTP status ("403 Forbidden") or why the request failed.
		public string error { get; private set; }
		public float progress { get; private set; }
		public bool isDone { get; private set; }
		// Null when nothing came down.
		public AudioClip audioClip { get; private set; }

		public WWW(string url) : this(url, null, null)
		{
		}

		public WWW(string url, WWWForm form) : this(url, form.data, form.headers)
		{
		}

		public WWW(string url, byte[] postData, Hashtable headers)
		{
			HttpMethod method = postData == null ? HttpMethod.Get : HttpMethod.Post;
			string address = url;
			string outcome;
			try
			{
				address = ToServer(url);
				HttpRequestMessage request = new HttpRequestMessage(method, address);
				if (postData != null)
					request.Content = new ByteArrayContent(postData);
				if (headers != null)
					foreach (DictionaryEntry h in headers)
						if (!request.Headers.TryAddWithoutValidation(h.Key.ToString(), h.Value.ToString()) && request.Content != null)
							request.Content.Headers.TryAddWithoutValidation(h.Key.ToString(), h.Value.ToString());
				using (HttpResponseMessage response = client.Send(request))
				{
					bytes = response.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
					outcome = (int)response.StatusCode + " " + response.ReasonPhrase;
					if (!response.IsSuccessStatusCode)
						error = outcome;
					else
						audioClip = new AudioClip { name = Path.GetFileNameWithoutExtension(request.RequestUri.AbsolutePath) };
				}
			}
			catch (Exception e)
			{
				bytes = new byte[0];
				error = outcome = e.Message;
			}
			data = Encoding.UTF8.GetString(bytes);
			progress = 1f;
			isDone = true;
			Engine.Log("WWW " + method + " " + address + " -> " + outcome);
		}

		// Form encoding: a space becomes '+', reserved characters %XX of their UTF-8 bytes.
		public static string EscapeURL(string s)
		{
			return System.Net.WebUtility.UrlEncode(s);
		}

		// With WWW_SERVER set (say http://127.0.0.1:8093), the address keeps its path and query
		// and goes to that scheme, host and port instead.
		static string ToServer(string url)
		{
			string server = Environment.GetEnvironmentVariable("WWW_SERVER");
			if (string.IsNullOrEmpty(server))
				return url;
			Uri to = new Uri(server);
			UriBuilder b = new UriBuilder(url);
			b.Scheme = to.Scheme;
			b.Host = to.Host;
			b.Port = to.Port;
			return b.Uri.AbsoluteUri;
		}
	}
}
