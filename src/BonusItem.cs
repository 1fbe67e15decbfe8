/*
 * Ignores the content of the JSON and returns a new item unless it is null.
 */
using Boomlagoon.JSON;

public class BonusItem
{
	public static BonusItem DeserializeJson(JSONObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new BonusItem();
	}
}
