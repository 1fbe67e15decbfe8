using Boomlagoon.JSON;

public class DailyBonusConfig
{
	public static DailyBonusConfig DeserializeJson(JsonObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new DailyBonusConfig();
	}
}
