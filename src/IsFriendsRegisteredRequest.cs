/*
 * Builds an empty IsFriendsRegisteredRequest from JSON; a null object gives null.
 */
using Boomlagoon.JSON;

public class IsFriendsRegisteredRequest
{
	public static IsFriendsRegisteredRequest DeserializeJson(JSONObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new IsFriendsRegisteredRequest();
	}
}
