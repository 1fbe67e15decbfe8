// Stand-in for the Unity engine: WWW, a download by URL. file:// reads the disk and http:// goes
// through .NET's HttpClient; the download finishes before the constructor returns, so it takes no
// game time.
using System;
using System.IO;
using System.Net;
using System.Net.Http;

namespace UnityEngine
{
	public class WWW : IDisposable
	{
		private static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		private readonly string url;
		private byte[] bytes;

		public WWW(string url)
		{
			this.url = url;
			try
			{
				if (url.StartsWith("file://"))
				{
					bytes = File.ReadAllBytes(url.Substring("file://".Length));
				}
				else
				{
					HttpResponseMessage response = client.GetAsync(url).GetAwaiter().GetResult();
					if (!response.IsSuccessStatusCode)
						error = (int)response.StatusCode + " " + response.ReasonPhrase;
					bytes = response.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
				}
			}
			catch (Exception e)
			{
				error = e.Message;
			}
		}

		public string error { get; private set; }

		public string text
		{
			get { return bytes == null ? string.Empty : System.Text.Encoding.UTF8.GetString(bytes); }
		}

		public Texture2D texture
		{
			get
			{
				var texture = new Texture2D(0, 0);
				texture.name = Path.GetFileName(url);
				return texture;
			}
		}

		public static string EscapeURL(string s)
		{
			return WebUtility.UrlEncode(s);
		}

		public void Dispose()
		{
			bytes = null;
		}
	}
}
