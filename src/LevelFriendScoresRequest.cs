/*
 * Builds an empty LevelFriendScoresRequest from JSON; null input gives null.
 */
using Boomlagoon.JSON;

public class LevelFriendScoresRequest
{
	public static LevelFriendScoresRequest DeserializeJson(JSONObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new LevelFriendScoresRequest();
	}
}
