/*
 * Builds an empty LevelsStatus from JSON; null input gives null.
 */
using Boomlagoon.JSON;

public class LevelsStatus
{
	public static LevelsStatus DeserializeJson(JSONObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new LevelsStatus();
	}
}
