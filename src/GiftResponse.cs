/*
 * Turns a JSON object into an empty GiftResponse; null input gives null.
 */
using Boomlagoon.JSON;

public class GiftResponse
{
	public static GiftResponse DeserializeJson(JSONObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new GiftResponse();
	}
}
