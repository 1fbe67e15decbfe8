/*
 * Turns a JSON object into a PlayerInfoResponse: null gives null, and no field is read.
 */
using Boomlagoon.JSON;

public class PlayerInfoResponse
{
	public static PlayerInfoResponse DeserializeJson(JSONObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new PlayerInfoResponse();
	}
}
