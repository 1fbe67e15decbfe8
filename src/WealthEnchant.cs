/*
 * Turns a JSON object into an empty WealthEnchant, or null for null.
 */
using Boomlagoon.JSON;

public class WealthEnchant
{
	public static WealthEnchant DeserializeJson(JSONObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new WealthEnchant();
	}
}
