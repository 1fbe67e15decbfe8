/*
 * Turns a JSON object into a SyncFriend: null gives null, and no field is read.
 */
using Boomlagoon.JSON;

public class SyncFriend
{
	public static SyncFriend DeserializeJson(JSONObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new SyncFriend();
	}
}
