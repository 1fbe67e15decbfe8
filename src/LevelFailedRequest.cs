/*
 * Builds an empty LevelFailedRequest from JSON; null input gives null.
 */
using Boomlagoon.JSON;

public class LevelFailedRequest
{
	public static LevelFailedRequest DeserializeJson(JSONObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new LevelFailedRequest();
	}
}
