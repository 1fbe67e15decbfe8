/*
 * Null JSON gives null; any other JSON gives an instance with no data.
 */
using Boomlagoon.JSON;

public class BonusHistory
{
	public static BonusHistory DeserializeJson(JSONObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new BonusHistory();
	}
}
