/*
 * Turns non-null JSON into an empty response and null into null.
 */
using Boomlagoon.JSON;

public class BonusResponse
{
	public static BonusResponse DeserializeJson(JSONObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new BonusResponse();
	}
}
