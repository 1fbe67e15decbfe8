/*
 * Builds an empty LevelUpdateInfo from JSON; null input gives null.
 */
using Boomlagoon.JSON;

public class LevelUpdateInfo
{
	public static LevelUpdateInfo DeserializeJson(JSONObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new LevelUpdateInfo();
	}
}
