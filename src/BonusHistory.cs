using Boomlagoon.JSON;

public class BonusHistory
{
	public static BonusHistory DeserializeJson(JsonObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new BonusHistory();
	}
}
