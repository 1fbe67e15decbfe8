/*
 * Builds an empty MailboxItem from JSON; null input gives null.
 */
using Boomlagoon.JSON;

public class MailboxItem
{
	public static MailboxItem DeserializeJson(JSONObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new MailboxItem();
	}
}
