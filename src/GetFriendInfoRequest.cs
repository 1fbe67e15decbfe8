using Boomlagoon.JSON;

public class GetFriendInfoRequest
{
	public static GetFriendInfoRequest DeserializeJson(JsonObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new GetFriendInfoRequest();
	}
}
