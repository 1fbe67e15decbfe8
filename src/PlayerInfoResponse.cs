using Boomlagoon.JSON;

public class PlayerInfoResponse
{
	public static PlayerInfoResponse DeserializeJson(JsonObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new PlayerInfoResponse();
	}
}
