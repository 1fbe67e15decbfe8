using System;
using Boomlagoon.JSON;

public class GetStarsRequest
{
	public static GetStarsRequest DeserializeJson(JsonObject json)
	{
		throw new NotImplementedException();
	}

	public static AbstractRequest GetGetStarsRequest()
	{
		throw new NotImplementedException();
	}
}
