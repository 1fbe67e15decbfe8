/*
 * Builds an empty Mailbox from JSON; null input gives null.
 */
using Boomlagoon.JSON;

public class Mailbox
{
	public static Mailbox DeserializeJson(JSONObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new Mailbox();
	}
}
