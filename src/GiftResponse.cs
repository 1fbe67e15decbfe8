using System;
using Boomlagoon.JSON;

public class GiftResponse
{
	public static GiftResponse DeserializeJson(JsonObject json)
	{
		throw new NotImplementedException();
	}
}
