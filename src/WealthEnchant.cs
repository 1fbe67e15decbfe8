using Boomlagoon.JSON;

public class WealthEnchant
{
	public static WealthEnchant DeserializeJson(JsonObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new WealthEnchant();
	}
}
