using Boomlagoon.JSON;

public class GiftResponse
{
	public static GiftResponse DeserializeJson(JsonObject json)
	{
		if (json == null)
		{
			return null;
		}
		return new GiftResponse();
	}
}
