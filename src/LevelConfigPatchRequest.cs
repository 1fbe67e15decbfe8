/*
 * Builds an empty LevelConfigPatchRequest from JSON; null input gives null.
 */
using Boomlagoon.JSON;

public class LevelConfigPatchRequest
{
	public static LevelConfigPatchRequest DeserializeJson(JSONObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new LevelConfigPatchRequest();
	}
}
