using Boomlagoon.JSON;

public class PlayerInfoRequest
{
	public static PlayerInfoRequest DeserializeJson(JsonObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new PlayerInfoRequest();
	}
}
