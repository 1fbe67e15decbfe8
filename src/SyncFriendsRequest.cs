/*
 * Turns a JSON object into a SyncFriendsRequest: null gives null, and no field is read.
 */
using Boomlagoon.JSON;

public class SyncFriendsRequest
{
	public static SyncFriendsRequest DeserializeJson(JSONObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new SyncFriendsRequest();
	}
}
