using System;
using Boomlagoon.JSON;

public class ErrorException : Exception
{
	public string error;

	public static ErrorException DeserializeJson(JsonObject json)
	{
		throw new NotImplementedException();
	}
}
