/*
 * Turns a JSON object into a SaveProgressState: null gives null, and no field is read.
 */
using Boomlagoon.JSON;

public class SaveProgressState
{
	public static SaveProgressState DeserializeJson(JSONObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new SaveProgressState();
	}
}
