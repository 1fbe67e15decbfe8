using System;

public static class Server
{
	public static void SendPostRequest(AbstractRequest request, Action<WWWRequest> callback)
	{
		throw new NotImplementedException();
	}

	public static AbstractRequest WrapRequest(AbstractRequest request)
	{
		throw new NotImplementedException();
	}
}
