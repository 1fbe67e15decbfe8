/*
 * Builds an empty LevelDoneRequest from JSON; null input gives null.
 */
using Boomlagoon.JSON;

public class LevelDoneRequest
{
	public static LevelDoneRequest DeserializeJson(JSONObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new LevelDoneRequest();
	}
}
