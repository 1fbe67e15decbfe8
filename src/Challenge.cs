using System;
using Boomlagoon.JSON;

public class Challenge
{
	public static Challenge DeserializeJson(JsonObject json)
	{
		throw new NotImplementedException();
	}
}
