/*
 * Turns JSON into a DailyBonusConfig with no fields, or null for null.
 */
using Boomlagoon.JSON;

public class DailyBonusConfig
{
	public static DailyBonusConfig DeserializeJson(JSONObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new DailyBonusConfig();
	}
}
