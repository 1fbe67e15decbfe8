using Boomlagoon.JSON;

public class BonusItem
{
	public static BonusItem DeserializeJson(JsonObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new BonusItem();
	}
}
