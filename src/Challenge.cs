/*
 * Turns JSON into a Challenge with no fields, or null for null.
 */
using Boomlagoon.JSON;

public class Challenge
{
	public static Challenge DeserializeJson(JSONObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new Challenge();
	}
}
