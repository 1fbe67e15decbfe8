/*
 * Turns a JSON object into a SpecialEvent: null gives null, and no field is read.
 */
using Boomlagoon.JSON;

public class SpecialEvent
{
	public static SpecialEvent DeserializeJson(JSONObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new SpecialEvent();
	}
}
