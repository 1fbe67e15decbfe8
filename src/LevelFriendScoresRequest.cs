using Boomlagoon.JSON;

public class LevelFriendScoresRequest
{
	public static LevelFriendScoresRequest DeserializeJson(JsonObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new LevelFriendScoresRequest();
	}
}
