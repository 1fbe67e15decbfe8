using Boomlagoon.JSON;

public class SyncFriend
{
	public static SyncFriend DeserializeJson(JsonObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new SyncFriend();
	}
}
