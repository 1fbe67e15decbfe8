/*
 * Returns an empty holder for any non-null JSON and null otherwise.
 */
using Boomlagoon.JSON;

public class BonusHistoryHolder
{
	public static BonusHistoryHolder DeserializeJson(JSONObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new BonusHistoryHolder();
	}
}
