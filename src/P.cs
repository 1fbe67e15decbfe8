/*
 * Turns a JSON object into a P: null gives null, and no field is read.
 */
using Boomlagoon.JSON;

public class P
{
	public static P DeserializeJson(JSONObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new P();
	}
}
