using Boomlagoon.JSON;

public class SyncMyInfoRequest
{
	public static SyncMyInfoRequest DeserializeJson(JsonObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new SyncMyInfoRequest();
	}
}
