using System;
using Boomlagoon.JSON;

public class Mailbox
{
	public static Mailbox DeserializeJson(JsonObject json)
	{
		throw new NotImplementedException();
	}
}
