using System;
using Boomlagoon.JSON;

public class Artifact
{
	public static Artifact DeserializeJson(JsonObject json)
	{
		throw new NotImplementedException();
	}
}
