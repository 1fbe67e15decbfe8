/*
 * Turns JSON into a CustomPrice with no fields, or null for null.
 */
using Boomlagoon.JSON;

public class CustomPrice
{
	public static CustomPrice DeserializeJson(JSONObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new CustomPrice();
	}
}
