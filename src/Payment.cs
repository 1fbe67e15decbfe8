/*
 * Turns a JSON object into a Payment: null gives null, and no field is read.
 */
using Boomlagoon.JSON;

public class Payment
{
	public static Payment DeserializeJson(JSONObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new Payment();
	}
}
