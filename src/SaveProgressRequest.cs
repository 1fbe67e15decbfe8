/*
 * Turns a JSON object into a SaveProgressRequest: null gives null, and no field is read.
 */
using Boomlagoon.JSON;

public class SaveProgressRequest
{
	public static SaveProgressRequest DeserializeJson(JSONObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new SaveProgressRequest();
	}
}
