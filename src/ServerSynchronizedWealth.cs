/*
 * Turns a JSON object into a ServerSynchronizedWealth: null gives null, and no field is read.
 */
using Boomlagoon.JSON;

public class ServerSynchronizedWealth
{
	public static ServerSynchronizedWealth DeserializeJson(JSONObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new ServerSynchronizedWealth();
	}
}
