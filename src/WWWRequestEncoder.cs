using System;

public static class WWWRequestEncoder
{
	public static T DecodeResponse<T>(WWWRequest request, Func<string, T> decoder)
	{
		throw new NotImplementedException();
	}

	public static WWWRequest EncodeRequestWWWPost(AuthRequest request)
	{
		throw new NotImplementedException();
	}
}
