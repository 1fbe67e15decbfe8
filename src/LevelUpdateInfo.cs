using Boomlagoon.JSON;

public class LevelUpdateInfo
{
	public static LevelUpdateInfo DeserializeJson(JsonObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new LevelUpdateInfo();
	}
}
