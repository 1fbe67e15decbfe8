using System;
using Boomlagoon.JSON;

public class AuthRequest
{
	public string email;
	public string password;

	public static AuthRequest DeserializeJson(JsonObject json)
	{
		throw new NotImplementedException();
	}
}
