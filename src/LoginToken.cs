using System;
using Boomlagoon.JSON;

public class LoginToken
{
	public string loginToken;

	public static LoginToken Deserialize(string s)
	{
		throw new NotImplementedException();
	}

	public static LoginToken DeserializeJson(JsonObject json)
	{
		throw new NotImplementedException();
	}
}
