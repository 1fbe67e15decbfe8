using Boomlagoon.JSON;

public class Mailbox
{
	public static Mailbox DeserializeJson(JsonObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new Mailbox();
	}
}
