// Stand-in for the HTTP client library (namespace HTTP) that WWWRequest.www is, on .NET's HttpClient.
// The request is sent and answered in the first step of WaitForResponse, so it takes no game time.
using System;
using System.Collections;
using System.Net.Http;
using System.Text;

namespace HTTP
{
	public class Request
	{
		private static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(5) };

		public static bool wwwGlobalFallback;

		private readonly string uri;
		private readonly string body;
		private string responseText;

		public Exception exception;

		/// <summary>A POST of the body to the address.</summary>
		public Request(string uri, string body)
		{
			this.uri = uri;
			this.body = body;
		}

		public string ResponseText()
		{
			return responseText;
		}

		public IEnumerator WaitForResponse()
		{
			try
			{
				HttpResponseMessage response = client.PostAsync(uri, new StringContent(body, Encoding.UTF8, "application/json")).GetAwaiter().GetResult();
				responseText = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
				if (!response.IsSuccessStatusCode)
					exception = new HttpRequestException((int)response.StatusCode + " " + response.ReasonPhrase);
			}
			catch (Exception e)
			{
				exception = e;
			}
			yield break;
		}
	}
}
