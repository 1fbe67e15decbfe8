/*
 * Turns a JSON object into a PlayerInfoRequest: null gives null, and no field is read.
 */
using Boomlagoon.JSON;

public class PlayerInfoRequest
{
	public static PlayerInfoRequest DeserializeJson(JSONObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new PlayerInfoRequest();
	}
}
