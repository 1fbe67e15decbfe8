/*
 * Turns a JSON object into an empty W, or null for null.
 */
using Boomlagoon.JSON;

public class W
{
	public static W DeserializeJson(JSONObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new W();
	}
}
