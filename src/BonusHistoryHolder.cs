using Boomlagoon.JSON;

public class BonusHistoryHolder
{
	public static BonusHistoryHolder DeserializeJson(JsonObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new BonusHistoryHolder();
	}
}
