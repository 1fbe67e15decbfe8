/*
 * Builds an empty LevelFriendScoresResponse from JSON; a null object gives null.
 */
using Boomlagoon.JSON;

public class LevelFriendScoresResponse
{
	public static LevelFriendScoresResponse DeserializeJson(JSONObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new LevelFriendScoresResponse();
	}
}
