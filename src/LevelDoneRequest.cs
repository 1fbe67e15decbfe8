using Boomlagoon.JSON;

public class LevelDoneRequest
{
	public static LevelDoneRequest DeserializeJson(JsonObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new LevelDoneRequest();
	}
}
