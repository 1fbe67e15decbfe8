using Boomlagoon.JSON;

public class SyncFriendsRequest
{
	public static SyncFriendsRequest DeserializeJson(JsonObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new SyncFriendsRequest();
	}
}
