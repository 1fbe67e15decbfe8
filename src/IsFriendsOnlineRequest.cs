/*
 * Builds an empty IsFriendsOnlineRequest from JSON; null input gives null.
 */
using Boomlagoon.JSON;

public class IsFriendsOnlineRequest
{
	public static IsFriendsOnlineRequest DeserializeJson(JSONObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new IsFriendsOnlineRequest();
	}
}
