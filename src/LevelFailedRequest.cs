using Boomlagoon.JSON;

public class LevelFailedRequest
{
	public static LevelFailedRequest DeserializeJson(JsonObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new LevelFailedRequest();
	}
}
