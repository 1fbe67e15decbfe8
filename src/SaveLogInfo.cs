/*
 * Turns a JSON object into a SaveLogInfo: null gives null, and no field is read.
 */
using Boomlagoon.JSON;

public class SaveLogInfo
{
	public static SaveLogInfo DeserializeJson(JSONObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new SaveLogInfo();
	}
}
