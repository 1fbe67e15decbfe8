/*
 * Turns a JSON object into a TriggerData: null gives null, and no field is read.
 */
using Boomlagoon.JSON;

public class TriggerData
{
	public static TriggerData DeserializeJson(JSONObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new TriggerData();
	}
}
