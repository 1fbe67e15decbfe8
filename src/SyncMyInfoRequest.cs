/*
 * Turns a JSON object into a SyncMyInfoRequest: null gives null, and no field is read.
 */
using Boomlagoon.JSON;

public class SyncMyInfoRequest
{
	public static SyncMyInfoRequest DeserializeJson(JSONObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new SyncMyInfoRequest();
	}
}
