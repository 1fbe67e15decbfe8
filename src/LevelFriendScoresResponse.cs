using Boomlagoon.JSON;

public class LevelFriendScoresResponse
{
	public static LevelFriendScoresResponse DeserializeJson(JsonObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new LevelFriendScoresResponse();
	}
}
