// Stand-in for the HTTP client library (namespace HTTP) that WWWRequest.www is.
using System;
using System.Collections;

namespace HTTP
{
	public class Request
	{
		public static bool wwwGlobalFallback;

		public Exception exception;

		public string ResponseText()
		{
			throw new NotImplementedException();
		}

		public IEnumerator WaitForResponse()
		{
			throw new NotImplementedException();
		}
	}
}
